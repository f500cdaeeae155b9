using UnityEngine;

public class rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Sends the player to the store listing to rate the game.
	/// </summary>
	void OnMouseDown(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalvonix.CleanUpRoom");//google market
	}
	
	
}
