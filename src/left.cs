using UnityEngine;
using admob;

public class left : MonoBehaviour {
	public float turnspeed = 50;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Keyboard steering at 50 degrees per second, scaled by frame time.
		if (Input.GetKey (KeyCode.LeftArrow)) {
			transform.Rotate (Vector3.up, -turnspeed * Time.deltaTime);
		}
		}}
