using UnityEngine;

public class Ban_SanNha : MonoBehaviour {

	// Use this for initialization
	private float check;
	public static int countSn;
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each physics step in contact with the cleaning tool fades this mark by 1/80; after 51 steps
	/// it is removed.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag == "hutBui"){
			check+=1;
			iTween.FadeTo(gameObject, (80-check)/80, 0);
			if(check > 50){
				countSn++;
				Debug.Log(countSn);
				// Assumes exactly four such marks. The fourth removal finishes the vacuum tool.
				if(countSn == 4){
					other.gameObject.GetComponent<MayHutBui>().aa();
				}
				Destroy(gameObject);
			}
		}
	}
}
