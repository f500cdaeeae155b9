using UnityEngine;

/// <summary>
/// Menu icon for one tool. Icon "1" starts usable; the others are dimmed and unclickable until
/// unlocked.
/// </summary>
public class ClickInconMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		if(name != "1"){
			iTween.FadeTo(gameObject, 0.5f, 0);
			GetComponent<CircleCollider2D>().enabled = false;
		}
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Shows only the Tool child whose name matches this icon.
		Transform children = transform.parent.parent.FindChild("Tool").transform;
		foreach(Transform child in children){
			if(child.name == name)
				child.gameObject.SetActive(true);
			else{
				child.gameObject.SetActive(false);
			}
		}
	}
}
