/*
 * On any trigger entry, freezes the rigidbody of the object tagged "side1", enables the collider
 * on "taker" and disables the collider on "point_1". Seven seconds later the rigidbody is
 * unfrozen. All three objects are looked up every frame, so they must exist when the trigger
 * fires.
 */
using UnityEngine;

public class pick_enable : MonoBehaviour {
	
	private GameObject taker;
	
	private GameObject pick;
	
	private GameObject bus;
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		taker = GameObject.Find("taker");
		pick = GameObject.Find("point_1");
		bus = GameObject.FindGameObjectWithTag("side1");
		
		
	}
	
	void OnTriggerEnter(Collider other){
		
		bus.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition |
			RigidbodyConstraints.FreezeRotationY| RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotation;
		taker.GetComponent<BoxCollider>().enabled = true;
		
		pick.GetComponent<BoxCollider>().enabled= false;
		
		
		
		Invoke( "wait", 7 );
	}
	
	void wait() {
		
		
		
		// This clears every constraint instead of restoring the ones that were set before.
		bus.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		
}
	
}
