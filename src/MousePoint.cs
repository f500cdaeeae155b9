using UnityEngine;

public class MousePoint : MonoBehaviour {
	
	/// <summary>
	/// Static, so dragging any instance sets it for all of them.
	/// </summary>
	public static bool checkDrag;
	
	// Use this for initialization
	void Start () {
		checkDrag = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDrag(){
		Vector3 targetObj = Camera.main.ScreenToWorldPoint(Input.mousePosition);             
		// ScreenToWorldPoint keeps the camera's z, so z is reset to 0.
		transform.position = new Vector3(targetObj.x,targetObj.y,0);
		checkDrag = true;
	}
	
	void OnMouseUp(){
		checkDrag = false;
	}
}
