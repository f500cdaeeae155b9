using UnityEngine;

public class BtnNext_newScene : MonoBehaviour {

	int level;

	int room;
	int check;
	string nameS;
	string nameCut;

	GameObject sou;

	// Use this for initialization
	void Start () {
		GameObject sou1 = GameObject.Find("bg").gameObject;
		sou1.GetComponent<AudioSource>().Pause();
		sou = GameObject.Find("BackGroundSound").gameObject;
	}

	void OnMouseDown(){
		sou.GetComponent<AudioSource>().Play();
		nameS = Application.loadedLevelName;             // level
		// The single digit at index 5 of the scene name is the room, so room 3 unlocks room 4.
		nameCut = nameS.Substring(5,1);
		
		
		room = int.Parse(nameCut);
		level = room+1;
		
		check = chooseRoom.count;
		
		// Only ever raises chooseRoom.count, so replaying an earlier room keeps the highest unlock.
		if (level>=check){
			chooseRoom.count = level;
			
		}else{
			chooseRoom.count = check;
			
		}

		Application.LoadLevel("Game");

	}

}
