using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Speed gauge goes red at 34 or more, just below deatach's derail threshold of 35.
/// </summary>
public class colorscript : MonoBehaviour {
public Slider slider1;
public Image danger;
public Color normalcolor = Color.green;
public Color dangercolor = Color.red;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (slider1.value >= 34) {
			danger.color = dangercolor;
		} else {
			danger.color = normalcolor;
	}
}
	/// <summary>
	/// Resets the speed slider to zero.
	/// </summary>
	public void Press (){
		slider1.value = 0;
	}
}
