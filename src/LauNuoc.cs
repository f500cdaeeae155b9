/*
 * Fades this object while a "hutBui"-tagged collider stays on it during a drag, and destroys it
 * after 61 contact steps. A static count shared by every sibling sets CheckTool4_S2 when the last
 * one goes.
 */
using UnityEngine;
using UnityEngine.UI;
public class LauNuoc : MonoBehaviour {
	float check=0;
	int countWater;
	static int count;
	public static bool CheckTool4_S2=false;
	void Start () {
		count=0;
		countWater=transform.parent.childCount;
		CheckTool4_S2=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == "hutBui" && MousePoint.checkDrag) {
			AudioSource asou = GetComponent<AudioSource>();	
			if(!asou.isPlaying){
				asou.Play();
			}
			check+=1;
			// Alpha is (80-check)/80, so at the 61st step it is 19/80, about 0.24, just before
			// destruction.
			iTween.FadeTo(gameObject,(80-check)/80,0);
			if(check>60){
				count+=1;
				if(count==countWater){
					Transform danhSach=GameObject.Find("Menu").transform.FindChild("Icon");
					foreach(Transform item in danhSach){
						iTween.FadeTo(item.gameObject,0.5f,0);
						item.gameObject.GetComponent<CircleCollider2D>().enabled=false;
					}
					other.gameObject.GetComponent<BoxCollider2D>().enabled=false;
					other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
					CheckTool4_S2=true;
				}
				Destroy(gameObject);
			}
		}
	}
}
