using UnityEngine;
using UnityEngine.UI;

public class tdist : MonoBehaviour {

	public Text disttext;
	public float initaldist = 0.1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Shows 0.1, 1.1, 2.1…, so the score rises one step per rendered frame.
		disttext.text = "SCORE        "+initaldist.ToString ();
		initaldist++;
	}
}
