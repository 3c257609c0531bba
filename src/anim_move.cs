/*
 * When the player enters the trigger, waits three seconds, then checks the slider: at 13 or less
 * it sets action1 on all nine animators and lets charctermove walk, and at 14 or more it shows the
 * level-fail object instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class anim_move : MonoBehaviour {
	public float speed;
	public Slider slider1;
	public GameObject levelfail;
	public bool action1;
	public Animator walkwave,walkwave2,walkwave3,walkwave4,walkwave5,walkwave6,walkwave7,walkwave8,walkwave9;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
StartCoroutine (animplay ());	
		}

	}
	IEnumerator animplay ()
	{

		yield return new WaitForSeconds (3);
		if (slider1.value <= 13) {
			walkwave.SetBool ("action1", true);
			walkwave2.SetBool ("action1", true);
			walkwave3.SetBool ("action1", true);
			walkwave4.SetBool ("action1", true);
			walkwave5.SetBool ("action1", true);
			walkwave6.SetBool ("action1", true);
			walkwave7.SetBool ("action1", true);
			walkwave8.SetBool ("action1", true);
			walkwave9.SetBool ("action1", true);
			Debug.Log ("askdjklasdjaskld");
			charctermove.move = true;

		} else if (slider1.value >= 14) {
			levelfail.SetActive (true);

		}
		yield return new WaitForSeconds (10);
		// This runs whichever branch was taken, so charctermove stops ten seconds after the check.
		charctermove.move = false;

	}
}
