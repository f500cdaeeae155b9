using UnityEngine;

public class DoRaac_Controller : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		// Assumes the other collider has a parent.
		if(other.transform.parent.name == "BinImages"){
			Destroy(gameObject);
		}
	}
}
