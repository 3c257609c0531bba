using UnityEngine;

public class cubescrpt : MonoBehaviour {

	public GameObject prefab;
	public GameObject cube;

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			print ("new round");
			// prefab is replaced by its clone, so each later trigger copies the last spawned
			// instance.
			prefab = Instantiate (prefab);
			prefab.transform.position = cube.transform.position;
		
		}
	
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
