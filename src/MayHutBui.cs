/*
 * Plays its sound while over objects tagged vetBan. Ban_SanNha calls aa once its shared countSn
 * reaches 4; aa then dims and disables every menu icon, sets checkTool4 and hides this object.
 */
using UnityEngine;

public class MayHutBui : MonoBehaviour {

	// Use this for initialization
	public static bool checkTool4;
	void Start () {
		checkTool4 = false;
		Ban_SanNha.countSn = 0;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag == "vetBan"){
			AudioSource asou = GetComponent<AudioSource>();
			if(!asou.isPlaying){
				asou.Play();
			}
		}
	}

	public void aa(){
		Transform children = GameObject.Find("Menu").transform.FindChild("Icon").transform;
					foreach(Transform child in children){
							iTween.FadeTo(child.gameObject, 0.5f, 0f);
							child.gameObject.GetComponent<CircleCollider2D>().enabled = false;
					}
					checkTool4 = true;
					gameObject.SetActive(false);
	}
}
