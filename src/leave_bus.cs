/*
 * Walks this object toward the object named "point_1" at one unit per second while facing it, and
 * deactivates it on touching a collider named "taker". The target is looked up by name every
 * frame.
 */
using UnityEngine;

public class leave_bus : MonoBehaviour {
	private GameObject target1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		target1 = GameObject.Find( "point_1" );
		
		transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 1 * Time.deltaTime);
		
		
		
		transform.LookAt(target1.transform.position);
		
		print("walking");
	}
	
	void  OnTriggerEnter (Collider other){
		
		if(other.gameObject.name == "taker"){
			gameObject.SetActive(false);
			
			
			
		}
	}
	
}
