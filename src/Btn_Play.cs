/*
 * Clicking this object loads the Game scene by name.
 */
using UnityEngine;

public class Btn_Play : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel("Game");
	}
}
