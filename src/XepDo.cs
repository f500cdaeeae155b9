using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Each tap reveals the same-named child of "BG", hides the same-named arrow and destroys the
/// tapped object. Beforehand, showMt advances a static step counter to show the next arrow and
/// enable the collider of the next "GameObj" child, so items become tappable in numbered order.
/// </summary>
public class XepDo : MonoBehaviour {
	static int count;
	
	void Start () {
		count=1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){

		showMt();

		Transform danhSach=GameObject.Find("BackGround").transform.FindChild("BG");
		foreach(Transform item in danhSach)
		{
			if(item.name==(gameObject.name))
			{
				item.gameObject.SetActive(true);
			}
		}
		Transform mt=GameObject.Find("BackGround").transform.FindChild("MuiTen");
		foreach(Transform item in mt)
		{
			if(item.name==(gameObject.name))
			{
				item.gameObject.SetActive(false);
			}
		}
	
		Destroy(gameObject);
	}
	void showMt(){
		// count starts at 1, so the first tap activates arrow "2" and the collider on "GameObj/2".
		count+=1;
		Transform danhSach=GameObject.Find("BackGround").transform.FindChild("MuiTen");
		foreach(Transform item in danhSach)
		{
			if(item.name==(count.ToString()))
			{
				item.gameObject.SetActive(true);
			}
		}
		Transform gameObjs=GameObject.Find("BackGround").transform.FindChild("GameObj");
		foreach(Transform item in gameObjs)
		{
			if(item.name==(count.ToString()))
			{
				item.gameObject.GetComponent<BoxCollider2D>().enabled=true;
			}
		}
	}
}
