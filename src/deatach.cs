/*
 * When this object enters a trigger named turntrigger while the speed slider is at 35 or more, it
 * stops the arrow, the engine and both carts. It also makes the carts kinematic, enables the
 * engine's animator and shows the watch-video prompt; below 35 the trigger is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class deatach : MonoBehaviour {
	public Slider speedslide;
	public GameObject tengine,cart1,cart2,arrow,coalengine,carriageA,carriageB,coalcarriage,passengertrain,passengerbox1,passengerbox2,watchvideo;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == ("turntrigger") && speedslide.value >= 35) {
			arrow.GetComponent<movefrvd> ().enabled = false;
			tengine.GetComponent<movefrvd> ().enabled = false;
			// Kinematic carts are no longer moved by physics, so they stay where they were halted.
			cart1.GetComponent<Rigidbody> ().isKinematic = true;
			cart1.GetComponent<movefrvd> ().enabled = false;
			cart2.GetComponent<Rigidbody> ().isKinematic = true;
			cart2.GetComponent<movefrvd> ().enabled = false;
			tengine.GetComponent<Animator> ().enabled = true;
			watchvideo.SetActive (true);
			Debug.Log ("collision");

		}
	}
}
