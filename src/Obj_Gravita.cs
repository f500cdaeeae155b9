using UnityEngine;

/// <summary>
/// Applies the fall speed current at spawn time, so later increases only affect new items.
/// </summary>
public class Obj_Gravita : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody2D>().gravityScale = Bin_Manager.gra;
	}
	
	// Update is call ed once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Bin"){
			Destroy(gameObject);
		}
	}
}
