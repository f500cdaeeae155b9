using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every second, starting one second in, tests the SapXepDo, KhanController and LauNuoc flags. Once
/// all hold, it shows the star, shows and enables the next button, stops polling and clears the
/// last two flags.
/// </summary>
public class Scene5_manager : MonoBehaviour {
	
	void Start () {
		InvokeRepeating("nextScene5",1,1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void nextScene5(){
		if(SapXepDo.checkTool5_s3==true &&KhanController.checkTool3==true&&LauNuoc.CheckTool4_S2==true)
		{
			Debug.Log ("Da xong scene5555555555555");
			GameObject.Find("sao_2").transform.FindChild("sao").gameObject.SetActive(true);
			CancelInvoke("nextScene5");
			GameObject btn_next=GameObject.Find("btn_Next").gameObject;
			btn_next.GetComponent<SpriteRenderer>().enabled=true;
			btn_next.GetComponent<BoxCollider2D>().enabled=true;
			KhanController.checkTool3=false;
			LauNuoc.CheckTool4_S2=false;
		}
	}
}
