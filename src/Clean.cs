/*
 * Runs a drag-to-bin tool. Touching an item tagged Trash locks dragging through the shared
 * checkDrag flag, shows the matching image child and disables every trash collider. Touching a Bin
 * hides the images, re-enables the trash colliders, moves the tool back to its start position and
 * deactivates it. Once the pickup count reaches the item count, it also unlocks menu icon 2 and
 * sets checkTool1.
 */
using UnityEngine;

public class Clean : MonoBehaviour {

	// Use this for initialization
	public static bool checkDrag;
	private Vector3 posBefore;
	private int trashPicked;
	private int trashComplete;
	public static bool checkTool1;
	void Start () {
		posBefore = transform.position;
		checkTool1 = false;
		trashComplete = GameObject.Find("BackGround").transform.FindChild("Trash").transform.childCount;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Trash"){
			trashPicked++;
			checkDrag = true;
			// Turning this collider off stops a second pickup while one is carried;
			// Clean_Animation.cleanComplete turns its parent's BoxCollider2D back on and clears
			// checkDrag.
			GetComponent<BoxCollider2D>().enabled = false;
			transform.FindChild("5").gameObject.SetActive(true);
			Transform children = transform.FindChild("Images").transform;
			foreach(Transform child in children){
				if(child.name == other.name){
					child.gameObject.SetActive(true);
				}
			}

			Transform parent = GameObject.Find("BackGround").transform.FindChild("Trash").transform;
			foreach(Transform child in parent){
				child.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
		else if(other.gameObject.tag == "Bin"){
			Transform children = transform.FindChild("Images").transform;
			foreach(Transform child in children){
				child.gameObject.SetActive(false);
			}

			Transform parent = GameObject.Find("BackGround").transform.FindChild("Trash").transform;
			foreach(Transform child in parent){
				child.gameObject.GetComponent<BoxCollider2D>().enabled = true;
			}
			// trashPicked counts pickups, not deliveries, and is compared with the number of items
			// taken at Start.
			if(trashPicked >= trashComplete){
				Transform children1 = GameObject.Find("Menu").transform.FindChild("Icon").transform;
					foreach(Transform child in children1){
						if(child.name == "2"){
							iTween.FadeTo(child.gameObject, 1f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = true;
						}
						else{
							iTween.FadeTo(child.gameObject, 0.5f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = false;
						}
					}
					checkTool1 = true;
					GetComponent<BoxCollider2D>().enabled = false;
					GetComponent<SpriteRenderer>().enabled = false;
			}
			// The transform is reset after deactivation, so the tool sits at posBefore when it is
			// next activated.
			gameObject.SetActive(false);

			transform.position = posBefore;
		}

	}

	void OnMouseDrag(){
		// While checkDrag is true, the tool ignores the mouse and stays where it is until the flag
		// is cleared.
		if(checkDrag == false){
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(mousePos.x, mousePos.y, 0);
		}
	}

	void OnMouseUp(){
	}
}
