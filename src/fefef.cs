using UnityEngine;

public class fefef : MonoBehaviour {

	public GameObject  person;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// While the flag is true, person is shown and snapped to this object every frame.
		if(passengerbool.pssengerbol)
		{
			person.SetActive (true);
			person.transform.position = this.transform.position;

		}
	
	}
}
