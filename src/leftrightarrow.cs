/*
 * Drives the train selection screen. Update hides every train each frame and then, until play is
 * set, shows only trains[currtrain], so the arrow methods only change currtrain. Choosing a train
 * shows a loading panel and a banner. After five seconds the index is saved as "trainsmain" and
 * the "passenger-train" scene is loaded. The AudioSource follows the "mainmusic" preference.
 */
using UnityEngine;
using System.Collections;
using StartApp;
using admob;




public class leftrightarrow : MonoBehaviour {
	// Use this for initialization
	public GameObject mainmenu;
	public GameObject[] trains=new GameObject[4];
	public GameObject train;
	private int  currtrain;
	private GameObject canvs;
	public GameObject selectioncam;
	public bool clickcam;
	public static bool play;
	public GameObject loadingpanel;
	public GameObject trainselectionoff;
	public static bool startappbool;
	void Start () {
		
		Time.timeScale=1;
		play = false;
		startappbool =true;
		
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID"
		                           ,"YOUR_ADMOB_INTERSTITIAL_ID");
		
		Admob.Instance().loadInterstitial();
		
		
		
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		
		play = false;
		currtrain = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// A value of 0 turns the audio on and 1 turns it off. Any other value leaves it as it was.
		if(PlayerPrefs.GetInt("mainmusic") == 0){
			gameObject.GetComponent<AudioSource>().enabled =true;
			
			
		}
		if(PlayerPrefs.GetInt("mainmusic") == 1){
			gameObject.GetComponent<AudioSource>().enabled =false;
			
			
		}
		
		
		foreach (GameObject go in trains)
		{
			
			go.SetActive(false);
		}
		if(play == false){
			
			trains[currtrain].SetActive(true);
			
		}
	}
	
	public  void OnRightarrow(){
		
		
		// With four trains, index 3 wraps to 0; any lower index steps up by one.
		if(currtrain >= trains.Length-1){
			
			currtrain =0;
			
			
		}else{
			currtrain++;
		}
		
		
		if(currtrain>=trains.Length){
			currtrain=2;
			
		}
		
		
		
		
		
		
		
	}
	
	public void Onleftarrow()
	{
		if(currtrain==trains.Length){
			
			currtrain=2;
		}else{
			currtrain--;
			
			
		}
		
		// This clamps at the first train instead of wrapping: from 0 the index drops to -1 and is
		// set back to 0.
		if(currtrain<=0){
			
			currtrain=0;
			
		}
		
	}
	
	public void OnSelectTrainPlay(){
		
		play = true;
		// This hides the train at once, since play being true stops Update from showing it again.
		trains[currtrain].SetActive(false);
		
		loadingpanel.SetActive(true);
		trainselectionoff.SetActive(false);
		StartCoroutine(loading());
		
		Admob.Instance().showBannerRelative(new admob.AdSize(300, 260), admob.AdPosition.TOP_LEFT, 0,"loadingmedium");
	}
	
	IEnumerator loading(){
		
		yield return new WaitForSeconds(5);
		selectioncam.SetActive(false);
		loadingpanel.SetActive(false);
		// This is saved before the scene load, and PlayerPrefs keeps it across scenes.
		PlayerPrefs.SetInt("trainsmain", currtrain);
		
		Application.LoadLevel("passenger-train");
		Admob.Instance().removeBanner("loadingmedium");
		yield return new WaitForSeconds(1);
		
		selectioncam.SetActive(true);
		
		yield return null;
	}
	
	public void onBack(){
		
		Application.LoadLevel("main scene");
		
	}
}
