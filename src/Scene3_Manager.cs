using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Checks once per second, from one second after start, whether the SapXepDo, Clean, KhanController
/// and LauNuoc flags all hold. It then shows the star, enables the next button, stops checking and
/// resets the last three.
/// </summary>
public class Scene3_Manager : MonoBehaviour {
	
	void Start () {
		InvokeRepeating("nextScene3",1,1);
	}
	void nextScene3(){
		
		if(SapXepDo.checkTool5_s3==true &&Clean.checkTool1==true && KhanController.checkTool3==true&&LauNuoc.CheckTool4_S2==true)
			{

			Debug.Log ("Da xong scene33333");
			GameObject.Find("sao_2").transform.FindChild("sao").gameObject.SetActive(true);
			CancelInvoke("nextScene3");
			GameObject btn_next=GameObject.Find("btn_Next").gameObject;
			btn_next.GetComponent<SpriteRenderer>().enabled=true;
			btn_next.GetComponent<BoxCollider2D>().enabled=true;
			Clean.checkTool1=false;
			KhanController.checkTool3=false;
			LauNuoc.CheckTool4_S2=false;
		}
		
	}
}
