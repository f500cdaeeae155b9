/*
 * Runs the spray tool over puddles tagged nuoc. While MousePoint.checkDrag is set, it shows its
 * nuoc child and plays its audio; otherwise it hides the child and pauses the audio. When
 * WaterController.countWater equals the number of children under BackGround/Water, it enables only
 * menu icon 3, sets checkTool2 and deactivates itself.
 */
using UnityEngine;

public class BinhXit : MonoBehaviour {

	// Use this for initialization
	private int count;
	public static bool checkTool2;
	void Start () {
		WaterController.countWater = 0;
		checkTool2 = false;
		// count is read once in Start, so Water children added or removed later do not change the
		// target.
		count = GameObject.Find("BackGround").transform.FindChild("Water").transform.childCount;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag == "nuoc"){
			if(MousePoint.checkDrag){
				transform.FindChild("nuoc").gameObject.SetActive(true);
				AudioSource asou = GetComponent<AudioSource>();
				// The isPlaying check keeps the clip from restarting on every physics step while
				// the trigger stays overlapped.
				if(!asou.isPlaying){
					asou.Play();
				}
			}
			else{
				transform.FindChild("nuoc").gameObject.SetActive(false);
				AudioSource asou = GetComponent<AudioSource>();
				asou.Pause();
			}
			if(WaterController.countWater == count){
				Transform children = GameObject.Find("Menu").transform.FindChild("Icon").transform;
					foreach(Transform child in children){
						if(child.name == "3"){
							iTween.FadeTo(child.gameObject, 1f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = true;
						}
						else{
							iTween.FadeTo(child.gameObject, 0.5f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = false;
						}
					}
					checkTool2 = true;
					gameObject.SetActive(false);
			}
		}
	}

	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.tag == "nuoc"){
			transform.FindChild("nuoc").gameObject.SetActive(false);
			AudioSource asou = GetComponent<AudioSource>();
			asou.Pause();
		}
	}

}
