/*
 * Checks that the player has chosen a direction at a turn by comparing the lftrft slider with 1.0.
 * Below 1.0 it shows the left track and the six effect and track objects; above 1.0 it shows the
 * right track and hides them. If a "turn"-tagged collider enters at exactly 1.0, a prompt shows
 * for five seconds. If the slider is still at 1.0 after that, the level-failed panel appears and
 * time stops.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class turneffect : MonoBehaviour {
	
	public Slider lftrft;
	public GameObject lefttrack;
	public GameObject righttrack;
	public GameObject turneffect11;
	public GameObject turneffect22;
	public GameObject turneffect33;
	
	public GameObject track31;
	public GameObject track32;
	public GameObject track33;
	
	public GameObject turnnowpanel;
	
	public GameObject levelfailed;
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		
		
		
	}
	
	void OnSliderdrag(){
		
		if(lftrft.value <1.0f){
			
			lefttrack.SetActive(true);
			righttrack.SetActive(false);
			turneffect11.SetActive(true);
			turneffect22.SetActive(true);
			turneffect33.SetActive(true);
			
			track31.SetActive(true);
			track32.SetActive(true);
			track33.SetActive(true);
			
			
		}
		
		else if(lftrft.value > 1.0f){
			
			righttrack.SetActive(true);
			lefttrack.SetActive(false);
			turneffect11.SetActive(false);
			turneffect22.SetActive(false);
			turneffect33.SetActive(false);
			
			
			track31.SetActive(false);
			track32.SetActive(false);
			track33.SetActive(false);
		}
		
		
		
	}
	
	public void OnTriggerEnter(Collider col){
		
		if (col.gameObject.tag == "turn") {
			OnSliderdrag();
			
			// This is an exact float comparison, so any drag off 1.0, such as to 1.01, counts as a
			// choice.
			if(lftrft.value == 1.0f){
				
				
				turnnowpanel.SetActive(true);
				
				StartCoroutine(turnnow());
				
				
				
				
			}
			
		}
	}
	
	IEnumerator turnnow(){
		
		yield return new WaitForSeconds(5);
		
		turnnowpanel.SetActive(false);
		
		
		
		
		// The slider is checked again after the prompt, so moving it during the five seconds
		// avoids the failure.
		if(lftrft.value == 1.0f){
			
			levelfailed.SetActive(true);
			
			Time.timeScale =0;
		}
	}
}
