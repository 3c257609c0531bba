/*
 * Counts a distance at 2 units per second while animtrigger.haltDistance is false and shows it in
 * levelpassdist. On touching a "stop"-tagged collider, it copies the stored xp, stop and
 * totalcoins values into the level-complete texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelcomplete : MonoBehaviour {
	
	int xp1;
	public Text mainxp,levelcompletexp;
	int stops;
	public Text mainstops;
	float distance;
	public Text levelpassdist,levelfaildist;
	int coins;
	public Text levelpasscoins;
	float accer;
	
	
	// Use this for initialization
	void Start () {
		
		
		
		accer = 2.0f;
		distance = 0;
		stops = 0;
		xp1 =0;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(animtrigger.haltDistance == false ){
			
			
			// The text is written before the increment, so it shows the distance as it stood
			// before this frame.
			levelpassdist.text = distance.ToString();
			distance += Time.deltaTime * accer;
			
		}
		
		
		
	}
	
	
	public  void  OnTriggerEnter(Collider col){
		if(col.gameObject.tag =="stop"){
			
			mainxp.text = PlayerPrefs.GetInt("xp").ToString();
			xp1=PlayerPrefs.GetInt("xp");
			mainstops.text = PlayerPrefs.GetInt("stop").ToString();
			coins = PlayerPrefs.GetInt("totalcoins");
			print(coins);
			
			mainxp.text= xp1.ToString();
			levelcompletexp.text = xp1.ToString();
			levelpasscoins.text = coins.ToString();
		}
	}
}
