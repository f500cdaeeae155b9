/*
 * Handles one puzzle piece. Dragging it onto another piece with the same TypeOfPices records that
 * piece as the drop target, and releasing there swaps the two positions; any other release snaps
 * it back to beforePos. After a swap, it counts how many Scene4_Manager.insObj entries sit at the
 * matching vtArr slot, and at 15 disables every piece collider and shows the next button.
 */
using UnityEngine;

public class Pieces : MonoBehaviour {

	// Use this for initialization
	public int TypeOfPices;
	private Vector3 MousePos;
	public Vector3 beforePos;
	private Vector3 apterpos;
	private string namePieces;
	private bool check;
	private GameObject ObjCheck;
	private int count;

	void Start () {
		beforePos = transform.position;
	}

	// Update is call ed once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		GetComponent<SpriteRenderer>().sortingOrder = 2;
		check = false;
		// count is cleared on each press, so the check in OnMouseUp counts from zero for this
		// release.
		count = 0;
		AudioSource asou = GetComponent<AudioSource>();
		asou.Play();
	}

	void OnMouseDrag(){
		MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(MousePos.x, MousePos.y, 0);
	}

	void OnMouseUp(){
		GetComponent<SpriteRenderer>().sortingOrder = 1;

		if(check == false){
			transform.position = beforePos;
		}
		else{
			GameObject obj = GameObject.Find(namePieces).gameObject;
			// The other piece takes over this piece's home slot in both its position and its
			// beforePos, so its own later snap-backs land there.
			obj.GetComponent<Pieces>().beforePos = beforePos;
			obj.transform.position = beforePos;
			beforePos = apterpos;
			transform.position = apterpos;

			GameObject objm = GameObject.Find("GameManager");
			for(int i=0; i<objm.GetComponent<Scene4_Manager>().vtArr.Length; i++){
				if(objm.GetComponent<Scene4_Manager>().insObj[i].transform.position == objm.GetComponent<Scene4_Manager>().vtArr[i]){
					count++;
				}
			}
			if(count == 15){
				Transform parent = GameObject.Find("PiecesPar").transform;
				foreach(Transform child in parent){
					child.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				}
				GameObject.Find("Button").transform.FindChild("btn_NextMini").gameObject.SetActive(true);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.GetComponent<Pieces>().TypeOfPices == TypeOfPices){
			namePieces = other.name;
			apterpos = other.transform.position;
			check = true;
		}
		else{
			check = false;
		}
	}

	void OnTriggerExit2D(Collider2D other){
		// Leaving the drop target cancels the drop, so the piece snaps back.
		if(other.name == namePieces){
			check = false;
		}
	}
}
