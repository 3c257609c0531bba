/*
 * Counts a shared static countdown down each frame, shows it as minutes and seconds, and at zero
 * freezes the game and shows the continue1 object. Other scripts reset the countdown by writing
 * timer1 and second directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScriptForRide : MonoBehaviour {
	public static float minutes ;
	public static float second ;
	public  static float timer1;
	public GameObject continue1;
	public Text timertext;
	// Use this for initialization
	void Start () {
		timer1 = 30f;
		second = 30f;
		Time.timeScale = 1;
		timer1 -= Time.deltaTime;
		minutes = Mathf.Floor(timer1 / 60);
		second = timer1 % 60;
	}
	
	// Update is called once per frame
	void Update () {
		timer1 -= Time.deltaTime;
		if (timer1 < 0) {
			timer1 = 0;
		}
		minutes = Mathf.Floor(timer1 / 60);
		second = timer1 % 60;
		if (second > 59) {
			second = 59;
		}
		// For example, timer1 = 75.4 gives minutes 1 and second 15.4, which displays as "  1: 15".
		timertext.text = string.Format ("  {0}: {1:00}",minutes ,second );
		if (timer1 <= 0) {
			Time.timeScale = 0;
			continue1.SetActive (true);
		}
	}
}
