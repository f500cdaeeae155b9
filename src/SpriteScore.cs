/*
 * Draws Score.score as up to three digit sprites, with units on num3. The group slides right 0.35
 * per extra digit so the number stays placed as it grows.
 */
using UnityEngine;

public class SpriteScore : MonoBehaviour {
	public Sprite[] numSprite;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;
	private int score = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void changeSprite(){
		score = Score.score;
		if (score < 10) {
			transform.localPosition = new Vector3(0f,-4,0);
			num3.GetComponent<SpriteRenderer>().sprite = numSprite[score];
			// Clearing the higher slots keeps old digits from showing after the score falls, for
			// example from 10 to 5.
			num2.GetComponent<SpriteRenderer>().sprite = null;
			num1.GetComponent<SpriteRenderer>().sprite = null;
		} else if (10<= score && score < 100) {
			transform.localPosition = new Vector3(0.35f,-4,0);
			int num = score%10;
			num3.GetComponent<SpriteRenderer>().sprite = numSprite[num];
			int dec = score/10;
			num2.GetComponent<SpriteRenderer>().sprite = numSprite[dec];
			num1.GetComponent<SpriteRenderer>().sprite = null;
			
		} else if (100 <= score && score < 1000) {
			transform.localPosition = new Vector3(0.7f,-4,0);
			int num = score % 10;
			num3.GetComponent<SpriteRenderer>().sprite = numSprite[num];
			// For 235, num is 5, num2stt is 3 and hun is 2.
			int dec = score / 10;
			int num2stt = dec % 10;
			num2.GetComponent<SpriteRenderer>().sprite = numSprite[num2stt];
			int hun = score / 100;
			num1.GetComponent<SpriteRenderer>().sprite = numSprite[hun];
			
		}
		
	}
}
