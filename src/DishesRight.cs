/*
 * Mirrors Dishes for dishes spawned on the right: they launch up and to the left, the sound plays
 * at once on click, and the score goes into Dishes.score.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DishesRight : MonoBehaviour {
	Rigidbody2D rb;
	public float y;
	public GameObject tamN;
	Vector3 MousePos;
	Vector3 ins;
	private Text TextD;
	int[] angles = new int[6] { - 200, -150, -100 , 100 , 150 , 200 };
	// Use this for initialization
	void Start () {
		y = Random.Range(0.8f, 1.2f);
		rb = GetComponent<Rigidbody2D>();
		// Negative x pushes the dish leftward from its spawn point at x = 10.
		rb.AddForce(new Vector3(-1, y, 0) * 500);
		iTween.RotateTo(gameObject, new Vector3(0, 0, angles[Random.Range(0,angles.Length)]), 10);
		StartCoroutine(DestroyLater());
		
	}
	void OnMouseDown() {
		AudioSource asou = GetComponent<AudioSource> ();
		asou.Play ();
		Dishes.score+=10;
		GameObject go = GameObject.Find("Sprite").transform.FindChild("Dish").gameObject;
		go.GetComponent<DishScore>().dishScore();
		// Both dish types test the same shared total, so whichever click reaches 100 stops the
		// clock and the spawner.
		if (Dishes.score >= 100){
			GameObject gm = GameObject.Find("GameManager").gameObject;
			gm.GetComponent<DigitalClock>().cantInvo();
		}
		MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		ins = new Vector3(MousePos.x, MousePos.y, 0);
		rb.constraints = RigidbodyConstraints2D.FreezePositionX;
		Instantiate(tamN, ins, Quaternion.identity);
		GetComponent<CircleCollider2D>().enabled = false;
		GetComponent<SpriteRenderer>().enabled = false;
		
		foreach (Transform child in transform)
		{
			child.gameObject.SetActive(true);
		}
		// Two seconds leaves time for the activated children to show, though DestroyLater may
		// remove the dish sooner.
		Destroy(gameObject, 2f);
		
	}
	IEnumerator DestroyLater()
	{
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}
}
