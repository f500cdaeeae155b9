using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Polls once per second, starting after one second, until all four static tool flags are true. It
/// then shows the star, reveals and enables the next button, stops polling and clears three of the
/// flags.
/// </summary>
public class Scene2_Manager : MonoBehaviour {
	
	void Start () {
		
		InvokeRepeating("nextScene",1,1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void nextScene(){

		if(RuaBat.checkTool5_s2==true && Clean.checkTool1==true && KhanController.checkTool3==true && LauNuoc.CheckTool4_S2==true)
		{
			GameObject.Find("sao_2").transform.FindChild("sao").gameObject.SetActive(true);
			Debug.Log ("qua scene 2222222");
			CancelInvoke("nextScene");
			GameObject btn_next=GameObject.Find("btn_Next").gameObject;
			btn_next.GetComponent<BoxCollider2D>().enabled=true;
			btn_next.GetComponent<SpriteRenderer>().enabled=true;
			Clean.checkTool1=false;
			KhanController.checkTool3=false;
			LauNuoc.CheckTool4_S2=false;
		}
	}
}
