/*
 * Spawns left or right dishes once per second while the repeat started by AutoInsDish is active;
 * cant stops it.
 */
using UnityEngine;

public class DishLeftControl : MonoBehaviour {
    public GameObject dishL;
    public GameObject dishR;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void ins(){
        // Rolls 0 to lengthArr-1. With lengthArr at 5, only rolls 0 and 1 spawn, so each tick has
        // two-in-five odds of a dish.
        int index = Random.Range(0,DigitalClock.lengthArr);
        if(index== 0){
            Instantiate(dishL,new Vector3(-10,-5,0),Quaternion.identity);
        }
        else if(index == 1)
        {
            Instantiate(dishR, new Vector3(10, -5, 0), Quaternion.identity);
        }
    }
    public void cant(){
        CancelInvoke("ins");
    }
    public void AutoInsDish(){
        InvokeRepeating("ins",0,1);
    }
}
