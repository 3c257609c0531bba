/*
 * Moves this character forward while the static move flag is set, and holds the ride timers back
 * until the character reaches a Finish trigger. Start disables the three TimerScriptForRide
 * components and presets the countdown. On Finish the character destroys itself, hides both
 * figures and starts the timers with 25 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class charctermove : MonoBehaviour {
	public float speed;
	public GameObject personright,personleft;
	public static bool move;
	public GameObject timer,passengertrain,coaltrain;
	// Use this for initialization
	void Start () {
		speed = 2;
		coaltrain.GetComponent<TimerScriptForRide> ().enabled = false;
		timer.GetComponent<TimerScriptForRide> ().enabled = false;
		passengertrain.GetComponent<TimerScriptForRide> ().enabled = false;
		TimerScriptForRide.timer1 = 60;
		TimerScriptForRide.second = 60;
    }
    // Update is called once per frame
    void Update () {
		// move is static and set by anim_move, so every charctermove in the scene walks and stops
		// together.
		if (move) {
			// Moves along local z at speed units per second, which is 2 after Start.
			transform.Translate (0, 0, speed * Time.deltaTime);
		}
		
	}
	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Finish") {
			Destroy (gameObject);
			personright.SetActive (false);
			coaltrain.GetComponent<TimerScriptForRide> ().enabled = true;
			timer.GetComponent<TimerScriptForRide> ().enabled = true;
			passengertrain.GetComponent<TimerScriptForRide> ().enabled = true;
			TimerScriptForRide.timer1 = 25;
			TimerScriptForRide.second = 25;
			personleft.SetActive (false);
		}
		
	}
}
