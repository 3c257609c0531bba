/*
 * Releases the models one at a time from this object's position. Every two seconds the next model
 * is moved here and its leave_bus component is enabled.
 */
using UnityEngine;
using System.Collections;

public class outgoingg : MonoBehaviour {
	
	public GameObject[] models;
	
	private GameObject point_2;
	// Use this for initialization
	void Start () {
		
		point_2 = GameObject.Find("point_2");
		
		StartCoroutine(someWait());
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
	}
	
	
	IEnumerator someWait(){
		
		
		for(int i=0;i<=models.Length-1;i++){
			// With three models, they leave at 2, 4 and 6 seconds of scaled time after Start.
			yield return new WaitForSeconds(2);
			
			models[i].transform.position = transform.position;
			
			models[i].gameObject.GetComponent<leave_bus>().enabled=true;
			
			
		}
		
		
	}
}
