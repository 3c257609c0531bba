using UnityEngine;

public class collidemove : MonoBehaviour {

public GameObject lookatt;
	public GameObject passengerlookat;
	public GameObject coallookat;

void OnTriggerEnter (Collider other)
	{
		// A turn trigger stops arrow rotation syncing for all three trains.
		if (other.gameObject.tag == "turnTrigger") {
			lookatt.GetComponent<getrotation> ().enabled = false;
			passengerlookat.GetComponent<getrotation> ().enabled = false;
			coallookat.GetComponent<getrotation> ().enabled = false;
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
