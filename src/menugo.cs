using UnityEngine;
using UnityEngine.UI;

public class menugo : MonoBehaviour {

	public Button start;
	// Use this for initialization
	void Start () {

		start = start.GetComponent<Button>();
		start.enabled = true;
		// Game time stays frozen until another script sets Time.timeScale again.
		Time.timeScale = 0;
	}

	public void startlevel()
	{
		Application.LoadLevel (0);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
