using UnityEngine;
using UnityEngine.UI;

public class right1 : MonoBehaviour
{
	public Slider slider;
	public GameObject arrow;
	public float turnspeed = 4.0f;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Slider value 1 is the centre. Above it turns one way and below it turns the other, at
		// turnspeed degrees per second.
		if (slider.value > 1) {
			transform.Rotate (Vector3.up, turnspeed * Time.deltaTime);  
		} 
		if (slider.value < 1) {
			transform.Rotate (Vector3.down, turnspeed * Time.deltaTime);  
		}           

	
	}
}
