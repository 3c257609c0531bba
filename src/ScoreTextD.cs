using UnityEngine;
using UnityEngine.UI;

public class ScoreTextD : MonoBehaviour {
	/// <summary>
	/// Static, so earned cash carries across scene loads until the process ends.
	/// </summary>
	public static int cashscore = 0;
	int payment = 50;
	public Text scoreText;
	// Use this for initialization
	void Start () {
		scoreText.text = "Cash Earned: " + cashscore.ToString () +"$";
	}
	
	/// <summary>
	/// Any trigger entry pays 50, with no check on what entered.
	/// </summary>
	void OnTriggerEnter () {
		cashscore = cashscore + payment;
	}

// Update is called once per frame
void Update () {
		scoreText.text = "Cash Earned: " + cashscore.ToString () +"$";
	}
}
