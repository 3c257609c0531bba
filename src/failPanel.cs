using UnityEngine;
using UnityEngine.UI;

public class failPanel : MonoBehaviour {

	public GameObject lvlfail;

	// Use this for initialization
	void Start () {
		// Time.timeScale is global, so this clears any freeze carried into the scene.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
