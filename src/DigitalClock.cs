/*
 * Runs a once-per-second elapsed-time counter drawn as digit sprites, and a heart counter that
 * drops on each trigger contact. TimeCount_Start begins the tick. When hearts reach zero, or when
 * cantInvo is called after the dish score target, the tick and the DishLeftControl spawner stop
 * and a GameOver or next button is shown.
 */
using UnityEngine;

public class DigitalClock : MonoBehaviour {
    private int seconds;
    private int heart;
    /// <summary>
    /// Static, and read by DishLeftControl as the upper bound of its spawn roll.
    /// </summary>
    public static int lengthArr;
    /// <summary>
    /// Hearts lost per trigger hit; set to 0 at game over so later hits leave heart at 0.
    /// </summary>
    private int tru;
    public Sprite[] numSprite;
    public GameObject numHeart;
	public GameObject time1;
	public GameObject time2;
	public GameObject time3;
	public GameObject time4;
    public GameObject HeartSprite;
    public Sprite[] spriteTime;
    public Sprite[] heartSprite;
    private GameObject stime;
    // Use this for initialization
	void Start () {
        heart = 3;
        Dishes.score = 0;
        lengthArr = 5;
        tru = 1;
		stime = GameObject.Find ("Sprite").transform.FindChild ("Time").gameObject;
    }

    /// <summary>
    /// Draws seconds right-aligned: time4 holds units, time3 tens and time2 hundreds, and the Time
    /// label shifts right 0.4 per extra digit.
    /// </summary>
    void TimeCount(){
        seconds++;
		if (seconds < 10) {
			stime.transform.localPosition = new Vector3(0,-4.3f,0);
			time4.GetComponent<SpriteRenderer>().sprite = spriteTime[seconds];
			time3.GetComponent<SpriteRenderer>().sprite = null;
			time2.GetComponent<SpriteRenderer>().sprite = null;
		}
		else if(10<=seconds && seconds<100){
			stime.transform.localPosition = new Vector3(0.4f,-4.3f,0);
			int o = seconds%10;
			time4.GetComponent<SpriteRenderer>().sprite = spriteTime[o];
			int p = seconds/10;
			time3.GetComponent<SpriteRenderer>().sprite = spriteTime[p];
			time2.GetComponent<SpriteRenderer>().sprite = null;
		}
		else if(100<=seconds && seconds <1000){
			stime.transform.localPosition = new Vector3(0.8f,-4.3f,0);
			int o = seconds%10;
			time4.GetComponent<SpriteRenderer>().sprite = spriteTime[o];
			// For 345, p is 34, q is 4 for the tens slot and h is 3.
			int p = seconds/10;
			int q = p%10;
			time3.GetComponent<SpriteRenderer>().sprite = spriteTime[q];
			int h = seconds/100;
			time2.GetComponent<SpriteRenderer>().sprite = spriteTime[h];
		}

    }
    void OnTriggerEnter2D(Collider2D other){
        heart = heart - tru;
        // heart stays between 0 and 3 here, so the sprite index remains inside heartSprite.
        int o = heart % 10;
        HeartSprite.GetComponent<SpriteRenderer>().sprite = heartSprite[o];
		time1.GetComponent<SpriteRenderer>().sprite = null;
        if(heart == 0){
            GameObject go = GameObject.Find("Button").transform.FindChild("GameOver").gameObject;
            go.SetActive(true);
            CancelInvoke("TimeCount");
            DishLeftControl dl = GameObject.Find("DishManager").gameObject.GetComponent<DishLeftControl>();
            dl.cant();
            tru = 0;
            }
    }
    public void cantInvo(){
        GameObject gp = GameObject.Find("Button").transform.FindChild("btn_NextMini").gameObject;
        gp.SetActive(true);
        CancelInvoke("TimeCount");
        DishLeftControl dl = GameObject.Find("DishManager").gameObject.GetComponent<DishLeftControl>();
        dl.cant();
    }
    public void TimeCount_Start(){
        InvokeRepeating("TimeCount",1.0f,1.0f);
    }

}
