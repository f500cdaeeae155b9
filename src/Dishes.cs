/*
 * Launches a dish up and to the right with a random tilt and removes it after three seconds. On
 * click it adds ten to the static score, redraws the dish counter, and at 100 ends the round
 * through DigitalClock.cantInvo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dishes : MonoBehaviour {
    Rigidbody2D rb;
    public float y;
    public GameObject tamN;
    Vector3 MousePos;
    Vector3 ins;
    private Text textDish;
    /// <summary>
    /// Static, so DishesRight clicks and the reset to 0 in DigitalClock share this one value.
    /// </summary>
    public static int score = 0;
    int[] angles = new int[6] { - 200, -150, -100 , 100 , 150 , 200 };
	// Use this for initialization
	void Start () {
        // y varies the launch steepness between 0.8 and 1.2 of the horizontal push.
        y = Random.Range(0.8f, 1.2f);
        rb = GetComponent<Rigidbody2D>();
        rb.AddForce(new Vector3(1, y, 0) * 500);

        iTween.RotateTo(gameObject, new Vector3(0, 0, angles[Random.Range(0,angles.Length)]), 10);
        StartCoroutine(DestroyLater());

    }
    void OnMouseDown() {
        StartCoroutine(PlaySoundLater());
        score += 10;
        GameObject go = GameObject.Find("Sprite").transform.FindChild("Dish").gameObject;
        go.GetComponent<DishScore>().dishScore();
        if (score >= 100){
            GameObject gm = GameObject.Find("GameManager").gameObject;
            gm.GetComponent<DigitalClock>().cantInvo();
        }
        MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        ins = new Vector3(MousePos.x, MousePos.y, 0);
        rb.constraints = RigidbodyConstraints2D.FreezePositionX;
        Instantiate(tamN, ins,Quaternion.identity);
        // Disabling the collider stops a second click from scoring the same dish again while it
        // lingers.
        GetComponent<CircleCollider2D>().enabled = false;
        GetComponent<SpriteRenderer>().enabled = false;
        
        foreach (Transform child in transform){
            child.gameObject.SetActive(true);
        }
        Destroy(gameObject,2f);

    }
    IEnumerator DestroyLater(){
        yield return new WaitForSeconds(3);
        Destroy(gameObject);
    }
    IEnumerator PlaySoundLater()
    {
        yield return new WaitForSeconds(0.2f);
        AudioSource asou = GetComponent<AudioSource>();
        asou.Play();
    }
}
