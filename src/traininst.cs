using UnityEngine;
using UnityEngine.UI;

public class traininst : MonoBehaviour {
	public GameObject train;
	public GameObject cube;

	

	// Use this for initialization
	void Start () {
		
		
			
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	public void OnSaveme()
	{
		// The field is replaced by the clone, so a later call clones the newest copy.
		train = Instantiate (train);
		train.transform.position = cube.transform.position;
	



	}
}
