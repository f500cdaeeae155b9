/*
 * Shows Bin_Manager.Score as up to three digit sprites: num3 for units, num2 for tens and num1 for
 * hundreds. Each sprite is taken from mn3 by digit and unused places are cleared; scoreMn33 shows
 * a single 0.
 */
using UnityEngine;

public class Score_mn5 : MonoBehaviour {

	// Use this for initialization
	public Sprite[] mn3;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;
	private int sc;
	void Start () {
	}
	
	// Update is call ed once per frame
	void Update () {
		
	}

	public void scoreMn3(){
		// Scores of 1000 or more match no branch and leave the display unchanged.
		sc = Bin_Manager.Score;
		if(sc < 10){
			num3.GetComponent<SpriteRenderer>().sprite = mn3[sc];
			num2.GetComponent<SpriteRenderer>().sprite = null;
			num1.GetComponent<SpriteRenderer>().sprite = null;
		}
		else if(10 <= sc && sc < 100){
			int a = sc % 10;
			num3.GetComponent<SpriteRenderer>().sprite = mn3[a];

			int c = sc / 10;
			num2.GetComponent<SpriteRenderer>().sprite = mn3[c];

			num1.GetComponent<SpriteRenderer>().sprite = null;
		}
		else if(100 <= sc && sc < 1000){
			int a = sc % 10;
			Debug.Log(a);
			num3.GetComponent<SpriteRenderer>().sprite = mn3[a];

			// For example, 145 gives units 5, then b = 14 so tens 4, and d = 1 for the hundreds.
			int b = (sc /10);
			int c = b % 10;
			num2.GetComponent<SpriteRenderer>().sprite = mn3[c];

			int d = sc /100;
			num1.GetComponent<SpriteRenderer>().sprite = mn3[d];
		}
	}

	public void scoreMn33(){
		num3.GetComponent<SpriteRenderer>().sprite = mn3[0];
		num2.GetComponent<SpriteRenderer>().sprite = null;
		num1.GetComponent<SpriteRenderer>().sprite = null;
	}
}
