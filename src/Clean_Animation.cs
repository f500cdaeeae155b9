using UnityEngine;

/// <summary>
/// cleanComplete is meant to be called at the end of the pickup animation. It gives dragging back
/// to Clean.
/// </summary>
public class Clean_Animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	public void cleanComplete(){
		gameObject.SetActive(false);
		// Turns the collider back on that Clean turned off on pickup.
		transform.parent.gameObject.GetComponent<BoxCollider2D>().enabled = true;
		Clean.checkDrag = false;
	}
}
