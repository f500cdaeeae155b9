using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Handles taps on two objects. "DoBan" reveals the first "Chau" stage, moves the arrow and removes
/// itself. Each tap on "Chau" advances count, raises the "BotXP" alpha and shows only the child
/// named after count. At count 5 it sets checkTool5_s2, shows "DoSach" and disables further taps.
/// </summary>
public class RuaBat : MonoBehaviour {
	int count;
	GameObject bot;
	public static bool checkTool5_s2;
	GameObject mt;
	void Start () {
		count=1;
		checkTool5_s2=false;
		bot=GameObject.Find("BackGround").transform.FindChild("BotXP").gameObject;
		iTween.FadeTo(bot,0,0);
		mt=GameObject.Find("BackGround").transform.FindChild("MuiTen").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		AudioSource asou = GetComponent<AudioSource>();	
		if(!asou.isPlaying){
			asou.Play();
		}
		if(name=="DoBan"){
			Transform danhSach=transform.parent.FindChild("Chau").transform;
			foreach (Transform item in danhSach){
				if(item.name=="1"){
					item.gameObject.SetActive(true);
				}
			}
			mt.transform.localPosition=new Vector3(0.15f,-2.3f,0);
			Destroy(gameObject);
		}
		if(name=="Chau"){
			count+=1;
			// Starting from count 1, successive taps give alphas of 0.5, 0.75 and 1.0, and the
			// fourth tap reaches count 5.
			iTween.FadeTo(bot,count/4f,0);
			Transform danhSach=GameObject.Find("BackGround").transform.FindChild("Chau");
			foreach (Transform item in danhSach){
				if(item.name==(count.ToString())){
					item.gameObject.SetActive(true);
				}else{
					item.gameObject.SetActive(false);
				}
			}
			if(count==5){
				checkTool5_s2=true;
				transform.parent.FindChild("DoSach").gameObject.SetActive(true);
				bot.SetActive(false);
				GetComponent<BoxCollider2D>().enabled=false;
				Destroy(mt);
			}
		}
	}
}
