using UnityEngine;

public class cubetrack : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
	
		speed = 3.0f;
	}
	
	// Update is called once per frame
	void Update () {

		// Moves along local z by speed units per second, 3 by default.
		transform.Translate(0f, 0f, speed * Time.deltaTime);
	}

	public void adjustspeed(float newSpeed)
	{
		speed = newSpeed;
	}
}
