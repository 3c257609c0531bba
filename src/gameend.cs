using UnityEngine;

public class gameend : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		/// <summary>
		/// No action for "restartlevel".
		/// </summary>
		public void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "restartlevel") {
		}
	}
}
