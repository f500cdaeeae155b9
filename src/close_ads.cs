using UnityEngine;

public class close_ads : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Find searches only active objects, so this works while www is shown.
		GameObject.Find("www").SetActive(false);
	}
}
