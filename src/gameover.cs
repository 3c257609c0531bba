/*
 * Runs the level-fail and continue flow and sets up the ad providers. If this object enters a
 * collider named "turntrigger" with the speed slider at 7 or more, it disables movefrvd on the
 * twelve referenced objects and hides stopnow. Two seconds later it shows the watch-video panel
 * with a banner. Oncontinue undoes that stop, resets the ride timers and the slider, and shows a
 * Unity ad if one is ready. Oncross runs Oncontinue, shows an interstitial and reloads the scene
 * after five seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using admob;

public class gameover : MonoBehaviour {
	
	public GameObject t41;
	public GameObject t42;
	public GameObject t43;
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject e1;
	public GameObject e2;
	public GameObject e3;
	
	
	
	public GameObject watchvideo;
	public GameObject levelfail1;
	public GameObject stopnow;
	public GameObject crossloading;
	public static bool crossbool =false;
	public Slider  speedslider;
	public static bool startappbool;
	// Use this for initialization
	void  Start () {
		
		// The flag is set true just before the check below, so a StartApp ad is shown on every
		// Start of this script.
		startappbool =true;
		crossbool = false;
		
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		
		Admob.Instance().loadInterstitial();	
		
		
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		if(startappbool){
			
			StartApp.StartAppWrapper.showAd();
			
			StartApp.StartAppWrapper.loadAd();
			
			startappbool =false;
		}
		
	}
	
	void update () {
		
		
		
	}
	
	
	public void OnTriggerEnter(Collider other){
		
		// Both conditions are needed: at a slider value of 6.9 the trigger is ignored, while at
		// 7.0 the level stops.
		if( other.gameObject.name =="turntrigger" && speedslider.value>=7)
		{
			
			t41.GetComponent<movefrvd>().enabled = false;
			t42.GetComponent<movefrvd>().enabled = false;
			t43.GetComponent<movefrvd>().enabled = false;
			p1.GetComponent<movefrvd>().enabled = false;
			p2.GetComponent<movefrvd>().enabled = false;
			p3.GetComponent<movefrvd>().enabled = false;
			c1.GetComponent<movefrvd>().enabled = false;
			c2.GetComponent<movefrvd>().enabled = false;
			c3.GetComponent<movefrvd>().enabled = false;
			e1.GetComponent<movefrvd>().enabled = false;
			e2.GetComponent<movefrvd>().enabled = false;
			e3.GetComponent<movefrvd>().enabled = false;
			
			
			stopnow.SetActive(false);
			
			StartCoroutine(watchvideo1());
			
			Debug.Log("collision");
		}
	}
	
	IEnumerator watchvideo1()
	{
		// The wait runs on scaled time, so it only passes while Time.timeScale is above zero.
		yield return new WaitForSeconds(2);
		watchvideo.SetActive(true);
		
		Admob.Instance().showBannerRelative(new admob.AdSize(280, 132), admob.AdPosition.TOP_LEFT, 0,"gameoverloading");
		
	}
	
	public void  Oncontinue()
	{
		
		// The resumed ride gets 40 on both static timer fields.
		TimerScriptForRide.timer1 = 40.0f;
		TimerScriptForRide.second = 40.0f;
		
		levelfail1.SetActive(false);
		watchvideo.SetActive(false);
		
		// This restores normal time because speedbelow5 sets the time scale to 0 when it shows a
		// watch-video panel.
		Time.timeScale = 1;
		
		t41.GetComponent<movefrvd>().enabled = true;
		t42.GetComponent<movefrvd>().enabled = true;
		t43.GetComponent<movefrvd>().enabled = true;
		p1.GetComponent<movefrvd>().enabled = true;
		p2.GetComponent<movefrvd>().enabled = true;
		p3.GetComponent<movefrvd>().enabled = true;
		c1.GetComponent<movefrvd>().enabled = true;
		c2.GetComponent<movefrvd>().enabled = true;
		c3.GetComponent<movefrvd>().enabled = true;
		e1.GetComponent<movefrvd>().enabled = true;
		e2.GetComponent<movefrvd>().enabled = true;
		e3.GetComponent<movefrvd>().enabled = true;
		
		speedslider.value =0;
		
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			
			UnityEngine.Advertisements.Advertisement.Show();
			
		}
		Admob.Instance().removeBanner("gameoverloading");
		
	}
	
	public void Oncross()
	{
		// Oncontinue already restores time, re-enables movement and removes the "gameoverloading"
		// banner. The steps below add the interstitial and the delayed reload.
		Oncontinue();
		Time.timeScale = 1;
		watchvideo.SetActive(false);
		crossloading.SetActive(true);
		
		if (Admob.Instance().isInterstitialReady()) {
			
			
			Admob.Instance().showInterstitial();
			
			// A new interstitial is requested right after one is shown, so a later cross can show
			// another.
			Admob.Instance().loadInterstitial();
			
		}
		
		Admob.Instance().removeBanner("gameoverloading");
		
		StartCoroutine(crossload());
		
		Admob.Instance().removeBanner("failleft");

	}
	
	IEnumerator crossload()
	{
		
		// crossloading stays visible for these five seconds, which run in full because the time
		// scale was set to 1 first.
		yield return new WaitForSeconds(5);
		
		crossloading.SetActive(false);
		
		Admob.Instance().removeBanner("crossload");
		
		Time.timeScale = 1;
		
		Application.LoadLevel(Application.loadedLevel);
		
		
	}
}
