/*
 * Sets fall speed from Score.speedGame at spawn, and moves the trash one lane per swipe by
 * comparing press and release positions.
 */
using UnityEngine;

public class testTouch : MonoBehaviour {
	private Vector3 posBefore;
	private Vector3 posApter;
	private float speed;
	/// <summary>
	/// Current lane, from -1 to 1, with lanes 4 units apart; swipes past the edge are ignored.
	/// </summary>
	private int vitri;
	public int typeOfTrash;
	private Vector3 vt = new Vector3(0,-1,0);
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody2D>().gravityScale = Score.speedGame;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		posBefore = Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}
	void OnMouseUp(){
		posApter = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		if(posApter.x < posBefore.x){
			if(vitri > -1 ){
				transform.position += new Vector3(-4,0,0);
				vitri--;
			}
		}
		else {
			if(vitri < 1){
				transform.position += new Vector3 (4,0,0);
				vitri++;
			}

		}
	}
}
