using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Starts invisible and fades in while a "binhXit"-tagged collider stays on it during a drag. Past
/// 40 steps it turns fully opaque, destroys the same-named child of "Dirty1" and increments the
/// static countWater. Contact with "khan" during a drag only increments checkKhan.
/// </summary>
public class WaterController : MonoBehaviour {
	
	float check=0;
	public float checkKhan;
	public bool checkWater=false;
	public static int countWater=0;
	void Start () {
		iTween.FadeTo(gameObject,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag=="binhXit"&&MousePoint.checkDrag){
			check+=1;
			checkWater=true;

			iTween.FadeTo(gameObject,check/80,0);
			if(check>40){
				check=80;
				iTween.FadeTo(gameObject,1,0);
				Transform danhSach=GameObject.Find("BackGround").transform.FindChild("Dirty1");
				foreach(Transform item in danhSach)
				{
					if(item.name==(gameObject.name))
					{
						Destroy(item.gameObject);
						countWater+=1;
					}
				}
			}
		}
		if(other.gameObject.tag=="khan"&&MousePoint.checkDrag){
			checkKhan+=1;
		}
		
	}
}
