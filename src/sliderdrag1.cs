using UnityEngine;
using UnityEngine.UI;

public class sliderdrag1 : MonoBehaviour {
	public Slider slider;
	public float turnspeed = 4.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Compares against 1, the same centre value used by right1 and sliderdrop.
	/// </summary>
	public void Onsliderdrag()
	{
		if (slider.value > 1) {
		} 
		if (slider.value < 1) {
		}  
		if (slider.value > 1) {
		} 
		if (slider.value < 1) {
		} 
		if (slider.value > 1) {
		} 
		if (slider.value < 1) {
		}   
	}
}
