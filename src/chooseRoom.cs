using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dims and disables this room button unless its name is a number from 1 to the static count. Once
/// count passes 5, it also shows the back button. A tap loads "Scene" plus the object's name.
/// </summary>
public class chooseRoom : MonoBehaviour {
	public static int count=1;
	void Start () {
		iTween.FadeTo(gameObject,0.5f,0);
		GetComponent<BoxCollider2D>().enabled=false;
		for(int i=1;i<count+1;i++){
			if(name==i.ToString()){
				GetComponent<BoxCollider2D>().enabled=true;
				iTween.FadeTo(gameObject,1,0);
			}
		}
		if(count>5){
			GameObject btn_back=GameObject.Find("btn_Back").gameObject;
			btn_back.GetComponent<BoxCollider2D>().enabled=true;
			btn_back.GetComponent<SpriteRenderer>().enabled=true;
		}
	}
	void Update () {
	
	}
	void OnMouseDown(){
		string sceneName=("Scene")+(name);
		Application.LoadLevel(sceneName);
	}
}
