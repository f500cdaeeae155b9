/*
 * Wipes water spots tagged nuoc while MousePoint.checkDrag is set: it plays its audio, fades each
 * spot by that spot's WaterController.checkKhan, and once checkKhan passes 50 destroys the spot
 * along with the same-named child under Dirty1. When the number destroyed equals the Water
 * children counted in Start, it unlocks menu icon 4, deactivates itself and sets checkTool3.
 */
using UnityEngine;

public class KhanController : MonoBehaviour {

	// Use this for initialization
	private float checkKhan;
	private int count;
	private int countWater;
	public static bool checkTool3;
	void Start () {
		count = 0;
		countWater = GameObject.Find("BackGround").transform.FindChild("Water").transform.childCount;
		checkTool3 = false;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag == "nuoc"){
			if(MousePoint.checkDrag){
				AudioSource asou = GetComponent<AudioSource>();
				if(!asou.isPlaying){
					asou.Play();
				}
				checkKhan = other.gameObject.GetComponent<WaterController>().checkKhan;
				// Only spots whose checkWater is set fade or get removed; other spots just play
				// the sound.
				if(other.gameObject.GetComponent<WaterController>().checkWater){
					// For example, checkKhan = 40 gives alpha 0.5; the spot is removed once checkKhan
					// exceeds 50.
					iTween.FadeTo(other.gameObject, (80-checkKhan)/80, 0);
					if(checkKhan > 50){
						Transform chidren = GameObject.Find("BackGround").transform.FindChild("Dirty1").transform;
						foreach(Transform child in chidren){
							if(child.name == other.name){
								Destroy(child.gameObject);
							}
						}
						Destroy(other.gameObject);
						count++;
					}
				}
				// This check sits inside the drag branch, so it only runs while the tool touches a
				// remaining spot during a drag.
				if(count == countWater){
					Transform children = GameObject.Find("Menu").transform.FindChild("Icon").transform;
					foreach(Transform child in children){
						if(child.name == "4"){
							iTween.FadeTo(child.gameObject, 1f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = true;
						}
						else{
							iTween.FadeTo(child.gameObject, 0.5f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = false;
						}
					}
					gameObject.SetActive(false);
					checkTool3 = true;
				}
			}
		}
	}
	
}
