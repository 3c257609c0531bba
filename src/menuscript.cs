using UnityEngine;
using UnityEngine.UI;

public class menuscript : MonoBehaviour {

	public Canvas menu;
	public Button start;
	// Use this for initialization
	void Start () {

		start = start.GetComponent<Button>();
		start.enabled = true;
	}

	public void startlevel()
	{
		// Loads the scene at build index 1 in Build Settings.
		Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
