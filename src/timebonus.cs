using UnityEngine;

public class timebonus : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	/// <summary>
	/// Sets the ride timer to 90 seconds when the Player passes, rather than adding time to it.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		
		if (col.gameObject.tag == "Player") {
			

			TimerScriptForRide.timer1 = 90;
			
		}
		
	}
}
