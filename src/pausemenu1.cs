/*
 * Sets up several ad services on start. Pause freezes time, swaps the game menu for the pause
 * panel and shows ads, and resume undoes this and removes the banners.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using UnityEngine.Advertisements;
using admob;


public class pausemenu1 : MonoBehaviour
{
	public GameObject pausepanel;
	public GameObject gamemenu;
	public GameObject levelcompleted;
	public GameObject watchvideo;
	public GameObject train1;
	public GameObject passengertrain;
	public GameObject coaltrain;
	public Slider sliders;
	public static bool adbool;

    public static bool pausebool;
	void Start ()
	{
        pausebool = false;
        adbool = true;
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance ().loadInterstitial ();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); 
		HZInterstitialAd.fetch ();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void pause ()
	{
        pausebool = true;
		gamemenu.SetActive (false);
		pausepanel.SetActive (true);
        // 3.8 is at or below 3.9, so the movefrvd script mutes its audio while paused; the 4 set
        // on resume turns it back on.
        sliders.value = 3.8f;
		Time.timeScale = 0;
        // Only one interstitial is shown per scene load, because Start sets adbool back to true.
        // The providers are tried in order, and the last one is used without a readiness check.
        if (adbool == true)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                adbool = false;
            }
            else if (HZInterstitialAd.isAvailable())
            {      
                HZInterstitialAd.show();
                HZInterstitialAd.fetch();
                adbool = false;
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                adbool = false;
            }
        }
        admob.Admob.Instance ().showBannerRelative (new AdSize (400, 150), AdPosition.BOTTOM_CENTER, 0, "pause");
	}

	public void resume ()
	{
       
        pausebool = true;
        sliders.value = 4;
        levelcompleted.SetActive (false);
		pausepanel.SetActive (false);
		gamemenu.SetActive (true);
		Time.timeScale = 1;
		// Removes the pause banner shown above, along with banners tagged compleft and compright.
		admob.Admob.Instance ().removeBanner ("pause");
		admob.Admob.Instance ().removeBanner ("compleft");
		admob.Admob.Instance ().removeBanner ("compright");
	}


}
