using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Tapping an item reveals the same-named child of "Tu" and destroys the tapped item. A static
/// count shared by every instance sets checkTool5_s3 once it equals the number of "Tu" children.
/// Before that, showMt advances a shared step index to show the next arrow, hide this item's arrow
/// and enable the next item's collider.
/// </summary>
public class SapXepDo : MonoBehaviour {
	public static bool checkTool5_s3=false;
	static int count;
	static int dem;
	
	static int check;
	void Start () {
		checkTool5_s3=false;
		count=0;
		check=1;
		dem=GameObject.Find("BackGround").transform.FindChild("Tu").transform.childCount;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		showMt();
		Transform danhSach=GameObject.Find("BackGround").transform.FindChild("Tu");
		foreach(Transform item in danhSach)
		{
			if(item.name==(gameObject.name))
			{
				item.gameObject.SetActive(true);
				count+=1;
				if(count==dem){
					checkTool5_s3=true;
					Debug.Log (checkTool5_s3);
				}
				Destroy(gameObject);
			}
		}
	}
	void showMt(){
		// check starts at 1, so the first tap shows arrow "2" and enables the collider on
		// "GameObj/2".
		check+=1;
		Transform danhSach=GameObject.Find("BackGround").transform.FindChild("MuiTen");
		foreach(Transform item in danhSach)
		{
			if(item.name==(check.ToString()))
			{
				item.gameObject.SetActive(true);
			}
			else if(item.name==(gameObject.name))
			{
				item.gameObject.SetActive(false);
			}
		}
		Transform gameObjs=GameObject.Find("BackGround").transform.FindChild("GameObj");
		foreach(Transform item in gameObjs)
		{
			if(item.name==(check.ToString()))
			{
				item.gameObject.GetComponent<BoxCollider2D>().enabled=true;
			}
		}
	}
	
}
