/*
 * Keeps the running score of a ride. Each frame it shows the slider value and grows dist at 0.2
 * units per second. distlevelcomplete grows at the same rate only while movefrvd.trainStart is
 * true and animtrigger.haltDistance is false. Each hit on a "stop"-tagged collider adds 5 xp, 1
 * stop and 100 coins to the stored totals and refreshes the texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelscore : MonoBehaviour {
	
	public  float  accer;
	
	
	
	public Text  sliderValue;
	public Slider slider;
	
	public  float  dist;
	
	public int stopval=1;
	
	public int xp;
	public int stops;
	public int coins;
	
	
	public Text textdist;
	public Text textdistcomplete;
	public Text textxp;
	public Text textstops;
	public Text textcoins;
	public Text getcoins;
	public int xpearnedlevelcomplete;
	public Text textxpearnedlevelcompete;
	
	
	//Text for  level Complete
	
	float distlevelcomplete;
	public Text leveldistlevelcomplete;
	int coinslevelcomplete;
	public Text coinslevelcompletes;
	
	
	public int collision;
	// Use this for initialization
	void  Start () {
		xp =0;
		
		stops =0;
		
		dist =0;
		
		
		accer = 0.2f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The "0.0" format keeps one decimal, so a slider value of 7 shows as 7.0.
		sliderValue.text = slider.value.ToString ("0.0");
		
		
		
		textdist.text = dist.ToString();
		dist +=Time.deltaTime * accer;
		
		leveldistlevelcomplete.text = distlevelcomplete.ToString();
		
		
		if(movefrvd.trainStart == true && animtrigger.haltDistance == false ){
			
			distlevelcomplete +=Time.deltaTime * accer;
		}
		
		
		
	}
	
	public  void  OnTriggerEnter(Collider col){
		
		
		
		if(col.gameObject.tag =="stop"){
			collision++;
			print(collision);
			
			// This reads and rewrites the stored total, so xp builds up across levels: a total of
			// 10 becomes 15.
			PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp")+5);
			
			textxp.text = PlayerPrefs.GetInt("xp").ToString();
			
			
			
			PlayerPrefs.SetInt("stop", PlayerPrefs.GetInt("stop")+1);
			
			textstops.text = PlayerPrefs.GetInt("stop").ToString();
			
			
			PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins")+100);
			
			coins =  PlayerPrefs.GetInt("totalcoins");
			print(coins);
			// This is the fixed per-stop xp added above, not a running total.
			xpearnedlevelcomplete =5;
			textxpearnedlevelcompete.text = xpearnedlevelcomplete.ToString();
			
			
			coinslevelcompletes.text = coins.ToString();
			
		}
		
	}
}
