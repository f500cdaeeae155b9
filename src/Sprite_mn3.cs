/*
 * Draws the heart count and a score of up to three digits with sprites. Each call reads the shared
 * static counters, so callers update those values first.
 */
using UnityEngine;

public class Sprite_mn3 : MonoBehaviour {
    public Sprite[] mn3;
    public GameObject numHeart;
    public GameObject num1;
    public GameObject num2;
    public GameObject num3;

    public Sprite[] heartSpri;
    int sc;
    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void sHeart()
    {
        // heartNum runs from 5 down to 0, so heartSpri needs at least six sprites.
        numHeart.GetComponent<SpriteRenderer>().sprite = heartSpri[Mini3GameManager.heartNum];
    }
    public void scoreMn3()
    {
        sc = EnemysDestroy.scoreNum;
        // mn3 holds the ten digit sprites; unused leading digit slots are cleared, and scores of
        // 1000 or more leave the display unchanged.
        if (sc < 10)
        {
            num3.GetComponent<SpriteRenderer>().sprite = mn3[sc];
            num1.GetComponent<SpriteRenderer>().sprite = null;
            num2.GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (10 <= sc && sc < 100)
        { 
            int ns = sc % 10;
            num3.GetComponent<SpriteRenderer>().sprite = mn3[ns];

            int ds = sc / 10;
            num2.GetComponent<SpriteRenderer>().sprite = mn3[ds];
            num1.GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (100 <= sc && sc < 1000)
        {
            int ns = sc % 10;
            Debug.Log(ns);
            num3.GetComponent<SpriteRenderer>().sprite = mn3[ns];

            // For 120: ns = 0, ds = 12, dss = 2 and tr = 1, giving "1", "2", "0".
            int ds = sc / 10 ;
            int dss = ds % 10;
            
            num2.GetComponent<SpriteRenderer>().sprite = mn3[dss];

            int tr = sc / 100;
            num1.GetComponent<SpriteRenderer>().sprite = mn3[tr];

        }
    }
}
