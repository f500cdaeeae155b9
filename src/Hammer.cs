using UnityEngine;

public class Hammer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ScaleParent(){
        // Squashes the creature's root on hammer impact.
        transform.parent.parent.localScale = new Vector3(1, 0.9f, 0f);
	}
	public void ham(){
		Destroy (transform.parent.parent.gameObject);
	}
}
