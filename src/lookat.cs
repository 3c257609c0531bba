using UnityEngine;

public class lookat : MonoBehaviour {
		public Transform track1;

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {

		transform.LookAt (track1.position);
	}
}
