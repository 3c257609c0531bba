/*
 * On start, sets up AdMob and StartApp and shows a StartApp ad. onrestart resets the turneffect
 * slider to 1.2, swaps the fail and pause panels for the loading panel and clears the named
 * in-game banners. It then shows an interstitial if one is ready, plus a loading banner, and after
 * five seconds reloads the current level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using admob;

public class levelrestart : MonoBehaviour {
	public GameObject loadingrestart,pausepanel123,failpanel123;
	public static bool startappbool;

	// Use this for initialization
	void Start () {
		startappbool = true;
		//admob    
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
		//startapp

		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd();
		// startappbool was just set to true, so a StartApp ad is shown on every Start and the next
		// one is preloaded.
		if (startappbool) {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
			startappbool = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void onrestart(){
		FindObjectOfType<turneffect> ().lftrft.value = 1.2f;
		failpanel123.SetActive (false);
		loadingrestart.SetActive (true);
		pausepanel123.SetActive (false);
		StartCoroutine (loadingre ());


//banners end
		admob.Admob.Instance().removeBanner("pause");
		admob.Admob.Instance().removeBanner("compleft");
		admob.Admob.Instance().removeBanner("compright");

		//faild banners....
		admob.Admob.Instance().removeBanner("failleft");
		admob.Admob.Instance().removeBanner("failright");

		//restart
		admob.Admob.Instance().removeBanner("restart");


		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
		}

		admob.Admob.Instance().showBannerRelative (new admob.AdSize (280,132), admob.AdPosition.TOP_LEFT, 0,"restartload");
	}

	IEnumerator loadingre ()
	{
		// timeScale is restored first because WaitForSeconds runs on scaled time; with a scale of
		// 0, as after a paused or failed level, the five seconds would never pass.
		Time.timeScale = 1;
		yield return new WaitForSeconds (5);
		loadingrestart.SetActive (false);
		Application.LoadLevel(Application.loadedLevel);
		 // Removes the loading banner that onrestart showed.
		 admob.Admob.Instance().removeBanner("restartload");
	}
}
