/*
 * Runs a catching game in which the player drags this object sideways: catching an object tagged
 * Clean adds 10 points and catching one tagged Trash takes 10 away. The score display on the
 * object named GameObject is refreshed after each catch. Spawning runs through insObj once
 * AutoInsSort is called, and can stops it and destroys ObjParent with everything spawned under it.
 * A score of 100 shows the next button, and 0 or below shows GameOver.
 */
using UnityEngine;

public class Bin_Manager : MonoBehaviour {

	// Use this for initialization
	private Vector3 mousePos;
	public static int Score;
	public static float gra;
	public GameObject[] Obj;
	public AudioClip fail;
	public AudioClip drac;
	private GameObject obj1;
	private int count;
	private int max;

	void Start () {
		gra = 0.1f;
		Score = 0;
		count = 0;
		max = 20;
		obj1 = GameObject.Find("GameObject").gameObject;
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnMouseDrag(){
		mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// The y is fixed, so the catcher only slides along one row.
		transform.position = new Vector3(mousePos.x, -3.85f, 0);
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Trash"){
			Score -= 10;

			AudioSource asou = GetComponent<AudioSource>();
			asou.clip = fail;
			asou.Play();

			if(Score <= 0){
				obj1.GetComponent<Score_mn5>().scoreMn33();

				can();
				GameObject.Find("Button").transform.FindChild("GameOver").gameObject.SetActive(true);
			}
			else{
				obj1.GetComponent<Score_mn5>().scoreMn3();
			}
		}
		else if(other.gameObject.tag == "Clean"){
			Score += 10;

			AudioSource asou = GetComponent<AudioSource>();
			asou.clip = drac;
			asou.Play();

			obj1.GetComponent<Score_mn5>().scoreMn3();
			count++;
			if(Score >= 100){
				can();
				GameObject.Find("Button").transform.FindChild("btn_NextMini").gameObject.SetActive(true);
			}
		}
		// Every fifth clean catch speeds things up.
		if(other.gameObject.tag == "Clean" && count % 5 == 0){
			// Spawned objects read gra as their gravity scale in their own Start, so later spawns
			// fall faster.
			gra += 0.1f;
			if(max >= 10){
				max -= 1;
			}
		}
	}

	void insObj(){
		// With max 20, j runs from 0 to 19 and 11 of those values spawn an object; once max falls
		// to 11 or below, every tick spawns.
		int j = Random.Range(0, max);
		if(j <= 10){
			int i = Random.Range (0, Obj.Length);
			GameObject obj = Instantiate(Obj[i], new Vector3(Random.Range(-4.5f, 4.5f), 5.5f, 0), Quaternion.identity) as GameObject;
			Transform objPar = GameObject.Find("ObjParent").transform;
			obj.transform.parent = objPar;
		}
	}

	public void can(){
		CancelInvoke("insObj");
		GameObject objm = GameObject.Find("ObjParent");
		Destroy(objm);
	}

	public void AutoInsSort(){
		InvokeRepeating("insObj", 1f, 1f);
	}
}
