/*
 * Redraws the shared dish score as up to three digit sprites, with units on num3, tens on num2 and
 * hundreds on num1.
 */
using UnityEngine;

public class DishScore : MonoBehaviour {
	public Sprite[] newSprite;
	private int count;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;

	public void dishScore(){
		count = Dishes.score;
		// Scores of 1000 or more match no branch and leave the sprites unchanged.
		if (count < 10) {
			num3.GetComponent<SpriteRenderer>().sprite = newSprite[count];
			
		} else if (10 <= count && count < 100) {
			int num = count % 10;
			num3.GetComponent<SpriteRenderer>().sprite = newSprite[num];
			int dec = count / 10;
			num2.GetComponent<SpriteRenderer>().sprite = newSprite[dec];
			
		} else if (100 <= count && count < 1000) {
			int num = count % 10;
			Debug.Log(num);
			num3.GetComponent<SpriteRenderer>().sprite = newSprite[num];
			// For 120, num is 0, dec is 12, num2stt is 2 and hun is 1.
			int dec = count / 10;
			int num2stt = dec % 10;
			num2.GetComponent<SpriteRenderer>().sprite = newSprite[num2stt];
			int hun = count/100;
			num1.GetComponent<SpriteRenderer>().sprite = newSprite[hun];
			
		}
	}
}
