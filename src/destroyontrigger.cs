using UnityEngine;

public class destroyontrigger : MonoBehaviour {

	public GameObject previous;

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
		
			// Removes the previous segment once the player enters this trigger.
			Destroy (previous);
		}
	
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
