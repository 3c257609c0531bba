using UnityEngine;

public class othertrains : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Slides along local x at 6 units per second of scaled time, so it stops during a pause.
		transform.Translate (6f*Time.deltaTime,0f,0f);
	
	}
}
