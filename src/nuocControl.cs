using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Starts invisible, and entering a "binhXit" collider records the same-named child of "Ban".
/// During a drag, staying on "binhXit" fades it in and, past 60 steps, destroys the matching
/// "Check2" child. Staying on "khan" fades it back out and then removes both objects.
/// </summary>
public class nuocControl : MonoBehaviour {
	float check=0.0f;
	float checkAgain;
	GameObject ban;
	void Start () {
		iTween.FadeTo(gameObject,0,0);
	}
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag=="binhXit"){
			Transform danhSach=GameObject.Find("BackGround").transform.FindChild("Ban");
			foreach(Transform item in danhSach)
			{
				if(item.name==(gameObject.name))
				{
					ban=item.gameObject;
				}
			}
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if(MousePoint.checkDrag==true){
			if(other.gameObject.tag=="binhXit")
				{
					check+=1;
					iTween.FadeTo(gameObject,check/80,0);
					if(check>60){
						check=80;
						Transform danhSach=GameObject.Find("BackGround").transform.FindChild("Check2");
						foreach(Transform item in danhSach)
						{
							if(item.name==(gameObject.name))
							{
								Destroy(item.gameObject);
							}
						}
					}
				}
			if(other.gameObject.tag=="khan")
			{
				checkAgain+=1;
				iTween.FadeTo(gameObject,(check-checkAgain)/check,0);
				// For example, with check capped at 80, both objects are destroyed after 71 "khan"
				// steps, when 80 minus checkAgain falls below 10.
				if(check>40&&(check-checkAgain)<10){
					Destroy(gameObject);
					Destroy(ban);
				}
			}
		}
	}
}
