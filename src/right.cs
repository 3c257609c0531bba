using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the fields only; Update does nothing.
/// </summary>
public class right : MonoBehaviour {
public Slider slider;
public float accer;
public GameObject arrow;
	public float turnspeed = 50;

	// Use this for initialization
	void Start () {

		accer = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
