using UnityEngine;

public class BinShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Clean"){
			// Shows the bin animation whose name matches this object, then disables the collider
			// so it fires only once.
			Transform children = transform.parent.parent.FindChild("Bin_Animation").transform;
			foreach(Transform child in children){
				if(child.name == name){
					child.gameObject.SetActive(true);
				}
			}
		GetComponent<BoxCollider2D>().enabled = false;
		}
	}
}
