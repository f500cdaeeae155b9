using UnityEngine;

public class Btn_Replay : MonoBehaviour {

	string name ;

	void OnMouseDown(){
		if(!Application.isPlaying)
			return;
		
		name = Application.loadedLevelName;
		// Reloads the active scene by its own name, but static fields keep their values.
		Application.LoadLevel(name);

	}
}
