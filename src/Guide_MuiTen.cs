using UnityEngine;

public class Guide_MuiTen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Releasing the mouse here hides the child whose name matches this object's own name.
	/// </summary>
	void OnMouseUp(){
		Transform mt = transform.FindChild (name);
		mt.gameObject.SetActive (false);
	}
}
