/*
 * Drives the main menu. Start sets up AdMob and StartApp and shows a StartApp ad and the main
 * banner, and Update keeps the music and its toggle buttons in step with the mainmusic preference
 * every frame. The settings buttons switch between the menu and settings panels, each swapping its
 * banner. play1 shows the loading panel, an interstitial if one is ready and a loading banner,
 * then loads trainselection after five seconds. The remaining buttons open store pages or write
 * the music preference that Update reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;

public class mainmenuebuttons : MonoBehaviour {
	public GameObject settingstrain,mainmenu,soundon, soundoff,loadingmain;
	public static bool startappbool;
	// Use this for initialization
	void Start () {
		// Restored to 1 so that WaitForSeconds in loading can finish even if an earlier scene left
		// the game paused.
		Time.timeScale = 1;
		startappbool = true;
		//admob
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();

		//startapp

		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd();
		if (startappbool) {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
			startappbool = false;
		}
		//banners start
		admob.Admob.Instance().showBannerRelative (new admob.AdSize (280,132), admob.AdPosition.TOP_LEFT, 0,"main");

	}
	
	// Update is called once per frame
	void Update () {
		// A missing key reads as 0, so music plays by default; a value of 1 mutes it.
		if (PlayerPrefs.GetInt ("mainmusic") == 0) {
			gameObject.GetComponent<AudioSource> ().enabled = true;
			soundoff.SetActive (true);
			soundon.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("mainmusic") == 1) {
			gameObject.GetComponent<AudioSource> ().enabled = false;
			soundon.SetActive (true);
			soundoff.SetActive (false);
		}
	}
	public void settings1(){
		settingstrain.SetActive (true);
		mainmenu.SetActive (false);
		//banners start
		admob.Admob.Instance().removeBanner("main");
		admob.Admob.Instance().showBannerRelative (new admob.AdSize (500,100), admob.AdPosition.TOP_RIGHT, 0,"settings");
	}
	public void settingback(){
		settingstrain.SetActive (false);
		mainmenu.SetActive (true);
		//banners end
		admob.Admob.Instance().removeBanner("settings");
	}
	public void play1(){
		loadingmain.SetActive (true);

		// A new interstitial is requested right after one is shown, so one is ready for the next
		// call.
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
		}
		 admob.Admob.Instance().showBannerRelative (new admob.AdSize (280,132), admob.AdPosition.TOP_LEFT, 0,"mainloading");

		StartCoroutine (loading ());
		//banners end
		admob.Admob.Instance().removeBanner("main");
	}
	IEnumerator loading ()
	{
		Debug.Log (Time.timeScale + " time scale");
		yield return new WaitForSeconds (5);
		loadingmain.SetActive (false);
		SceneManager.LoadScene ("trainselection");
		// Removes the loading banner that play1 showed, once the scene load has been requested.
		admob.Admob.Instance().removeBanner("mainloading");
	}
	public void MoreGames(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DormeFen%20Tech&hl=en");
	}

	public void rateus()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.quabera.train.driving.simulator.apps");

    }
	public  void OnClickon()
	{
		PlayerPrefs.SetInt ("mainmusic", 0);

	}
	public  void OnClickoff()
	{
		PlayerPrefs.SetInt ("mainmusic", 1);
	}
}
