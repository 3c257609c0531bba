using UnityEngine;
using UnityEngine.UI;

public class speedbelow5 : MonoBehaviour {
	
	
	public Slider speedslider;
	
	public GameObject watchvideo;
	
	// Use this for initialization
	void  Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
	/// <summary>
	/// Entering at a slider speed of 5.1 or more shows the watch-video panel and stops time
	/// completely.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		
		if (col.gameObject.tag == "Player" && speedslider.value>=5.1) {
			
			
			watchvideo.SetActive(true);
			
			Time.timeScale = 0;
		}
		
	}
}
