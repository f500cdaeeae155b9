/*
 * Clicking pauses the BackGroundSound audio, then loads the scene named after the current one with
 * "a" appended.
 */
using UnityEngine;

public class BtnNext_MiniGame : MonoBehaviour {//MiniGame
	
	string nameOfScene;       
	string loadScene;         
	
	void OnMouseDown(){

		GameObject sou = GameObject.Find("BackGroundSound").gameObject;
		sou.GetComponent<AudioSource>().Pause();
		if(!Application.isPlaying)
			return;
		
		nameOfScene = Application.loadedLevelName;             // level
		// For example, "Room2" loads "Room2a".
		loadScene = nameOfScene + "a";
		
		Application.LoadLevel(loadScene);
	}
}
