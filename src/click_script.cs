using UnityEngine;

public class click_script : MonoBehaviour {
	
	
	
	
	public static bool onsound;
	
	public GameObject sound;
	
	// Use this for initialization
	void Start () {
		
		onsound = false;
		
		sound.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Any script can set onsound, which shows the sound object for 0.3 seconds and then clears
		// the flag.
		if(onsound== true){
			sound.SetActive(true);
			Invoke("wait",0.3f);
			onsound=false;
		}
		
	}
	
	
	public void wait(){
		sound.SetActive(false);
	}
}
