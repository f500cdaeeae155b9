/*
 * Counts seconds from Start and shows them as digit sprites. Only the object named time_game
 * advances time_life; other instances just redraw their own value. Setting the static stoptime to
 * true freezes every instance on its next tick.
 */
using UnityEngine;

public class score_time : MonoBehaviour {
	public int time_life;
	public static bool stoptime;
	public Sprite[] newSprite;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;
	private SpriteRenderer thayso;
	// Use this for initialization
	void Start () {
		time_life = 0;
		stoptime = false;
		thayso=GetComponent<SpriteRenderer>();
		// stoptime was just set to false, so the repeat always starts.
		if (stoptime == false) {
			InvokeRepeating ("countTime", 1f, 1f);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void countTime(){
		if (stoptime == false) {
			if (gameObject.name == "time_game") {
				time_life++;
			}
			changeSprite ();
		}
	}
	/// <summary>
	/// Unlike the score displays, num1 holds the leading digit, and extra digits are revealed to
	/// its right by activating num2 and num3.
	/// </summary>
	public void changeSprite(){
		num2.SetActive (false);
		//if time_game < 10
		if (time_life < 10) {
			Transform game = GameObject.Find ("time_game").transform;
			int s = time_life;
			num1.GetComponent<SpriteRenderer> ().sprite = newSprite [s];
			num2.SetActive (false);
			num3.SetActive (false);
		}
		//else if time_game>=10 and time_game<100
		else if (time_life >= 10 && time_life < 100) {
			int scDecade = time_life / 10;
			int scNum = time_life % 10;
			num2.SetActive (true);
			num1.GetComponent<SpriteRenderer> ().sprite = newSprite [scDecade];
			num2.GetComponent<SpriteRenderer> ().sprite = newSprite [scNum];
			num3.SetActive (false);
		} 
		//else if time_game>=100 and time_game <1000
		else if (time_life >= 100 && time_life < 1000) {
			// For 123, scHun is 1, scDecade is 2 and scNum is 3.
			int scHun = time_life / 100; 
			int scDecade = (time_life % 100) / 10;
			int scNum = (time_life % 100) % 10;
			num2.SetActive (true);
			num3.SetActive (true);
			num1.GetComponent<SpriteRenderer> ().sprite = newSprite [scHun];
			num2.GetComponent<SpriteRenderer> ().sprite = newSprite [scDecade];
			num3.GetComponent<SpriteRenderer> ().sprite = newSprite [scNum];
		}
	}
}
