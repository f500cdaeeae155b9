using UnityEngine;

public class like : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the social page outside the app on every tap.
	/// </summary>
	void OnMouseDown(){

		Application.OpenURL("https://www.facebook.com/jalvonix/?ref=br_rs");
	}


}
