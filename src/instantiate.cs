using UnityEngine;

public class instantiate : MonoBehaviour {

	public GameObject[] inst;
	public Transform prefab;

	// Use this for initialization
	void Start () {
	
		// Ten copies along x at 400-unit spacing: 0, 400, …, 3600.
		for(int i = 0;i<10;i++)
		{
			Instantiate(prefab, new Vector3(i*400,0,0), Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
