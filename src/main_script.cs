using UnityEngine;

public class main_script : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		
	}
	
	/// <summary>
	/// These load scenes by build index 1 and 2, so the build order decides which screen opens.
	/// </summary>
	public void one(){
		
		
		
		Application.LoadLevel(1);
		
	}
	
	
	public void two(){
		
		print ("its working");
		Application.LoadLevel(2);
	}
	
	
	
}
