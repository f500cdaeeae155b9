/*
 * Takes 5 points from Bin_Manager.Score when an object tagged Clean enters. At 0 or below it
 * zeroes the display, calls can on the parent's Bin_Manager and shows GameOver; otherwise it
 * refreshes the score.
 */
using UnityEngine;

public class ObjFail : MonoBehaviour {

	// Use this for initialization
	private GameObject obj1;

	void Start () {
		obj1 = GameObject.Find("GameObject").gameObject;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Clean"){
			Bin_Manager.Score -= 5;
			if(Bin_Manager.Score <= 0){
				obj1.GetComponent<Score_mn5>().scoreMn33();
				transform.parent.gameObject.GetComponent<Bin_Manager>().can();
				Debug.Log("Game over");
				GameObject.Find("Button").transform.FindChild("GameOver").gameObject.SetActive(true);
			}
			else{
				obj1.GetComponent<Score_mn5>().scoreMn3();
			}
		}
	}
}
