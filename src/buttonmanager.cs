/*
 * Runs the menu and in-game buttons: scene loads, a six-second loading panel, menu music on and
 * off, and the Android back-button quit dialog. Opening the dialog freezes time, silences the
 * train and stops the score. No undoes each of those steps, but it leaves pause enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class buttonmanager : MonoBehaviour {

	public GameObject quit;
	public GameObject mainpanelaudio;
	public GameObject trainsound;
	public GameObject disttext;
	public GameObject pause;
	public GameObject loading;

	/// <summary>
	/// timeScale is global and survives a scene load, so it is reset here in case the quit dialog
	/// left it at 0.
	/// </summary>
	public void play(string playlevel){
		SceneManager.LoadScene (playlevel);
		Time.timeScale = 1f;
	}

	public void Restart(){
		Application.LoadLevel(Application.loadedLevel);
	}

	void Start () {
		Time.timeScale = 1;
		loading.SetActive (true);
		Invoke ("wait", 6f);
	}
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android &&
			Input.GetKeyDown (KeyCode.Escape))
		{
			quit.SetActive (true);
			Time.timeScale = 0f;
			trainsound.GetComponent<AudioSource>().enabled = false;
			disttext.GetComponent<tdist>().enabled = false;
			this.pause.GetComponent<pause>().enabled = true;

		}
	}
	public void wait()
	{
		loading.SetActive (false);
	}
	public void Yes(){
		Application.Quit ();
	}

	public void No(){
		quit.SetActive (false);
		Time.timeScale = 1f;
		trainsound.GetComponent<AudioSource>().enabled = true;
		disttext.GetComponent<tdist>().enabled = true;
	}

	public void ON()
	{
		mainpanelaudio.GetComponent<AudioSource>().enabled=true;
	}

	public void OFF()
	{
		mainpanelaudio.GetComponent<AudioSource>().enabled=false;
	}
}
