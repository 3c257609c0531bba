using UnityEngine;
using UnityEngine.UI;

public class restart1 : menuscript {

	public GameObject restart;
	public GameObject pausepanel1;
	// Use this for initialization
	void Start () {
		
		start = start.GetComponent<Button>();
	}
	
	/// <summary>
	/// Hides menuscript.startlevel instead of overriding it. Both load scene 1.
	/// </summary>
	public void startlevel()
	{
		Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
