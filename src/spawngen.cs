using UnityEngine;

public class spawngen : MonoBehaviour {

	public GameObject prefab1;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			// prefab1 is replaced by its clone, so later triggers copy that clone.
			prefab1 = Instantiate (prefab1);

		}

	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
