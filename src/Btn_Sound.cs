/*
 * Each click toggles all audio on or off, dimming this button to half opacity while muted.
 */
using UnityEngine;


public class Btn_Sound : MonoBehaviour {
	/// <summary>
	/// Static, so Start reapplies this parity after scene loads; even means unmuted.
	/// </summary>
	static int clicks ;
	// Use this for initialization
	void Start () {

		if (clicks%2==0){
			iTween.FadeTo(gameObject,1f,0f);
			AudioListener.volume = 1f;
		}else{
			iTween.FadeTo(gameObject,0.5f,0f);
			AudioListener.volume = 0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnMouseDown(){

			    clicks ++;

		if (clicks%2==0){
			iTween.FadeTo(gameObject,1f,0f);
			AudioListener.volume = 1f;
		}else{
			iTween.FadeTo(gameObject,0.5f,0f);
			AudioListener.volume = 0;
		}
	}

}
