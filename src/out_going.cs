using UnityEngine;
using System.Collections;

public class out_going : MonoBehaviour {
	public GameObject[] models;
	private GameObject current_location;
	private GameObject target2;
	private int i;
	// Use this for initialization
	void Start () {
		
		current_location = GameObject.Find( "point_2" );
		target2 = GameObject.Find("point_1");
		
		
		StartCoroutine(pasng());
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
	}
	/// <summary>
	/// Every two seconds places the next model at this object and turns on leave_bus, so
	/// the first one appears after two seconds.
	/// </summary>
	IEnumerator pasng(){
		
		
		for(i=0;i<=models.Length-1;i++){
			yield return new WaitForSeconds(2);
			
			models[i].transform.position = transform.position;
			models[i].gameObject.GetComponent<leave_bus>().enabled=true;
			
			
			
			
		}
		
		
	}
}
