/*
 * Handles the in-level menu buttons. menu loads main scene and removes the pause, level-complete
 * and fail banners by name; OnTimer enables the three ride timers and sets the shared countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class menu1 : MonoBehaviour {
	public GameObject pause1,levelcompleted,timer,passengerbox,carriageA,levelfail;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void menu(){
		SceneManager.LoadScene("main scene");
		admob.Admob.Instance().removeBanner("pause");
		admob.Admob.Instance().removeBanner("compleft");
		admob.Admob.Instance().removeBanner("compright");

		//faild banners....
		admob.Admob.Instance().removeBanner("failleft");
		admob.Admob.Instance().removeBanner("failright");

	}
	public void OnTimer(){
		timer.GetComponent<TimerScriptForRide> ().enabled = true;
		passengerbox.GetComponent<TimerScriptForRide> ().enabled = true;
		carriageA.GetComponent<TimerScriptForRide> ().enabled = true; 
		// timer1 drives the countdown. second is overwritten from timer1 on the timers' next
		// Update, so the 25 only lasts until then.
		TimerScriptForRide.timer1 = 30f;
		TimerScriptForRide.second = 25;
	}
}
