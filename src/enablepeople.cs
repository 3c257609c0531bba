using UnityEngine;

public class enablepeople : MonoBehaviour {
	public GameObject people1,people2;

	// Use this for initialization
	void Start () {
		// Hidden until the player enters the trigger.
		people1.SetActive (false);
		people2.SetActive (false);
	}
	public void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "Player") {
			people1.SetActive (true);
			people2.SetActive (true);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
