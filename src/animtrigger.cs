/*
 * When the player enters, shows the passengers, the pickup cube and the stop prompt, then judges
 * the stop by the slider two seconds later. At 2 or below it halts the twelve movefrvd movers,
 * shows level-complete, sets haltDistance and shortens the shared ride timer; at 2.1 or above it
 * only shows an ad. Start sets up the ad networks, and adbool allows at most one interstitial
 * until Start runs again. Six seconds after the check, time runs again, the ride timer is set to
 * 90 and all movers are re-enabled.
 */
using System.Collections;
using System.Collections.Generic;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using admob;

public class animtrigger : MonoBehaviour {
	public Slider gameslider;
	public GameObject t4 ;
	public GameObject trainpassengers;
	public GameObject pickupcube;
	public GameObject t41,t42,t43,p1,p2,p3,c1,c2,c3,e1,e2,e3,levelcomplete,levelfail,col,pass,elec;
	public GameObject stopnow;
	/// <summary>
	/// haltDistance becomes true once a stop succeeds; these flags are static so other scripts can
	/// read them.
	/// </summary>
	public static bool startappbool,haltDistance,adbool;
	// Use this for initialization
	void Start () {
		// Start resets the static flags because statics keep their values across scene loads.
		haltDistance = false;
		adbool = true;
		trainpassengers.SetActive (false);
		pickupcube.SetActive (false);
		stopnow.SetActive (false);
		startappbool = true;

		//admob
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();


		//startapp
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();

		//unity
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		//heyzap
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

		//heyzapinit
		Heyzap.HZInterstitialAd.fetch();

	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			trainpassengers.SetActive (true);
			pickupcube.SetActive (true);
			stopnow.SetActive (true);
			StartCoroutine (animplay ());
			
		}
	}
	IEnumerator animplay ()
	{
		// The slider is read two seconds after entry, not at entry, so its value at that moment
		// decides the outcome.
		yield return new WaitForSeconds (2);
		stopnow.SetActive (false);
		// A value of 2 or less counts as a successful stop; for example, 1.5 passes, while 3 goes
		// to the failure branch.
		if (gameslider.value <= 2) {
			t41.GetComponent<movefrvd> ().enabled = false;
			t42.GetComponent<movefrvd> ().enabled = false;
			t43.GetComponent<movefrvd> ().enabled = false;
			p1.GetComponent<movefrvd> ().enabled = false;
			p2.GetComponent<movefrvd> ().enabled = false;
			p3.GetComponent<movefrvd> ().enabled = false;
			c1.GetComponent<movefrvd> ().enabled = false;
			c2.GetComponent<movefrvd> ().enabled = false;
			c3.GetComponent<movefrvd> ().enabled = false;
			e1.GetComponent<movefrvd> ().enabled = false;
			e2.GetComponent<movefrvd> ().enabled = false;
			e3.GetComponent<movefrvd> ().enabled = false;

			
			stopnow.SetActive (false);
			levelcomplete.SetActive (true);
			haltDistance = true;
			// Writes the shared TimerScriptForRide countdown directly, so 10 seconds show on
			// screen.
			TimerScriptForRide.timer1 = 10;
			TimerScriptForRide.second = 10;
			// The ads are tried in this order: Unity Ads, then Heyzap (fetched again after
			// showing), then StartApp. Every path clears adbool.
			if (adbool) {
                if (Advertisement.IsReady ()) {
					Advertisement.Show ();
					adbool = false;

				} else if (HZInterstitialAd.isAvailable ()) {
					HZInterstitialAd.show ();
					HZInterstitialAd.fetch ();
					adbool = false;
				} else {

					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					adbool = false;
				}	

			// levelrestart and menu1 remove this banner by the name compright.
			admob.Admob.Instance().showBannerRelative (new admob.AdSize (280,200), admob.AdPosition.TOP_RIGHT, 0,"compright");
				
			}
		} else if (gameslider.value >= 2.1f) 
			{
				Debug.Log ("bugging");
				if (adbool) {
                    if (Advertisement.IsReady()) {
						Advertisement.Show ();
						adbool = false;

					} else if (HZInterstitialAd.isAvailable ()) {
						HZInterstitialAd.show ();
						HZInterstitialAd.fetch ();
						adbool = false;
					} else {
						
						StartApp.StartAppWrapper.showAd ();
					}	
					StartApp.StartAppWrapper.loadAd ();

					adbool = false;

				
				}
				

			}
			// This runs after either branch, so the banner shows on both success and failure.
			admob.Admob.Instance().showBannerRelative (new admob.AdSize (280,132), admob.AdPosition.TOP_LEFT, 0,"medifailleft");

		// The level resumes regardless of outcome. timeScale is restored, because
		// TimerScriptForRide sets it to 0 at zero, and the countdown restarts at 90.
		yield return new WaitForSeconds (6);
		Time.timeScale = 1;
		TimerScriptForRide.timer1 = 90;
		TimerScriptForRide.second = 90;
		pickupcube.SetActive (false);
		// This undoes the halt from the success branch; on failure the movers were never disabled.
		t41.GetComponent<movefrvd> ().enabled = true;
		t42.GetComponent<movefrvd> ().enabled = true;
		t43.GetComponent<movefrvd> ().enabled = true;
		p1.GetComponent<movefrvd> ().enabled = true;
		p2.GetComponent<movefrvd> ().enabled = true;
		p3.GetComponent<movefrvd> ().enabled = true;
		c1.GetComponent<movefrvd> ().enabled = true;
		c2.GetComponent<movefrvd> ().enabled = true;
		c3.GetComponent<movefrvd> ().enabled = true;
		e1.GetComponent<movefrvd> ().enabled = true;
		e2.GetComponent<movefrvd> ().enabled = true;
		e3.GetComponent<movefrvd> ().enabled = true;

	}
}
