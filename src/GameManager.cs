/*
 * Polls once a second until CheckObj is 4 and the three tool flags are all set, then shows the
 * star, enables btn_Next, stops polling and clears the flags.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	// Use this for initialization
	public static int CheckObj;
	void Start () {
		// CheckObj is reset before polling starts; DieuKienObj instances add to it in their own
		// Start.
		CheckObj = 0;
		InvokeRepeating("quaLevel", 1, 1);
	}
	void quaLevel(){
		if(CheckObj == 4 && Clean.checkTool1 && KhanController.checkTool3 && MayHutBui.checkTool4){
			GameObject.Find("sao_2").transform.FindChild("sao").gameObject.SetActive(true);
			Debug.Log("Da xong");
			CancelInvoke("quaLevel");

			GameObject objm = GameObject.Find("btn_Next").gameObject;
			objm.GetComponent<BoxCollider2D>().enabled = true;
			objm.GetComponent<SpriteRenderer>().enabled = true;
			Clean.checkTool1 = false;
			KhanController.checkTool3 = false;
			MayHutBui.checkTool4 = false;
		}
	}
}
