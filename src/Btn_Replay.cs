/*
 * Clicking reloads whichever scene is loaded, reading its name at click time.
 */
using UnityEngine;

public class Btn_Replay : MonoBehaviour {

	string nameOfScene;

	void OnMouseDown(){
		if(!Application.isPlaying)
			return;
		
		nameOfScene = Application.loadedLevelName;
		Application.LoadLevel(nameOfScene);

	}
}
