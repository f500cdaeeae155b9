/*
 * Handles trash landing in a bin. A matching type plays a sound and adds 10, while a mismatch
 * plays the fail clip and takes off 5; either way the shared score sprite is redrawn and the trash
 * destroyed. Reaching 100 or dropping below 0 shows a button, cancels every Game_mng invoke and
 * destroys ObjParent.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public int typeOfBin;
	public static int score;
	/// <summary>
	/// Score at which the next speed-up applies, moving up 20 points each time.
	/// </summary>
	static int nextSpeedUp;
	public static float speedGame;
	private GameObject ss;
	public AudioClip voCo;
	public AudioClip huuCo;
	public AudioClip fail;
	// Use this for initialization
	void Start () {
		nextSpeedUp = 20;
		score = 0;
		speedGame = 0.1f;
		ss = GameObject.Find ("Score").gameObject;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Trash"){
			if (other.gameObject.GetComponent<testTouch> ().typeOfTrash == typeOfBin) {
				if (name == "bin1") {
					AudioSource audiu = GetComponent<AudioSource> ();
					audiu.clip = voCo;
					audiu.Play ();
				} else {
					AudioSource audiu = GetComponent<AudioSource> ();
					audiu.clip = huuCo;
					audiu.Play ();

				}

				score += 10;
				// Every 20 points, gravity for newly spawned trash rises by 0.05.
				if (nextSpeedUp <= score) {
					speedGame += 0.05f;
					nextSpeedUp += 20;
					if (Game_mng.max < 8) {
						Game_mng.max--;
					}
				}
				if(score >=100 ){
					GameObject goo = GameObject.Find("Button").transform.FindChild("btn_NextMini").gameObject;
					goo.SetActive(true);
					GameObject gm = GameObject.Find("GameManager").gameObject;
					gm.GetComponent<Game_mng>().CancelInvoke();
					GameObject obp = GameObject.Find("ObjParent").gameObject;
					Destroy(obp);

				}
			} else {
				AudioSource audu = GetComponent<AudioSource> ();
				audu.clip = fail;
				audu.Play ();
				score-=5;
				// A miss at 0 gives -5, which is reset to 0 and ends the game.
				if(score < 0 ){
					score = 0;
					GameObject go = GameObject.Find("Button").transform.FindChild("GameOver").gameObject;
					go.SetActive(true);
					GameObject gm = GameObject.Find("GameManager").gameObject;
					gm.GetComponent<Game_mng>().CancelInvoke();
					GameObject obp = GameObject.Find("ObjParent").gameObject;
					Destroy(obp);

				}
					
			}
			ss.GetComponent<SpriteScore>().changeSprite();
			Destroy (other.gameObject);
		}
	}
}
