using UnityEngine;
using System.Collections;

public class enable_script1 : MonoBehaviour {
	
	// Use this for initialization
	
	public GameObject[] models;
	
	private GameObject taken;
	public GameObject takencube;
	public GameObject pointcube;
	private GameObject point_1;
	private bool ena_for1;
	
	
	void Start () {
		
		takencube.SetActive(false);
		pointcube.SetActive(false);
		
	}
	/// <summary>
	/// Looks up point_1 and taken by name every frame, so someWait uses whichever taken object
	/// exists when it runs.
	/// </summary>
	void Update(){
		
		point_1 = GameObject.Find( "point_1" );
		
		taken = GameObject.Find( "taken" );
	}
	
	void OnTriggerEnter(Collider other){
		takencube.SetActive(true);
		pointcube.SetActive(true);
		StartCoroutine(someWait());
		
		print(" Trigger");
		
	}
	
	
	/// <summary>
	/// Activates all models with charctermove off, then every two seconds moves the next one to
	/// taken's position and rotation and starts leave_bus.
	/// </summary>
	IEnumerator someWait(){
		
		foreach(GameObject model in models){
			
			model.SetActive(true);
			print(" corotine working");
			
			for(int i=0;i<=models.Length-1;i++){
				
				
				models[i].gameObject.GetComponent<charctermove>().enabled=false;
			}
		}
		
		for(int i=0;i<=models.Length-1;i++){
			yield return new WaitForSeconds(2);
			
			models[i].transform.position = taken.transform.position;
			models[i].transform.rotation = taken.transform.rotation;
			
			models[i].gameObject.GetComponent<leave_bus>().enabled=true;
			
			
		}
		
		
	}
}
