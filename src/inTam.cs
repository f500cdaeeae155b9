using UnityEngine;

public class inTam : MonoBehaviour {
	public GameObject tam;

	Vector3 mousePos;
	Vector3 ins;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		
		// Z is dropped below so the tap mark is placed on the 2D plane rather than at camera
		// depth.
		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		Instantiate (tam, new Vector3(mousePos.x,mousePos.y,0),Quaternion.identity);
	}
}
