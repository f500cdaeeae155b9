/*
 * After AutoIns is called, every 2 seconds starting at 4 a coroutine waits up to 2 seconds. It
 * then may spawn a random trash prefab under ObjParent.
 */
using UnityEngine;
using System.Collections;

public class Game_mng : MonoBehaviour {
	public GameObject[] trash;
	public static int max;
	private Transform par;
	// Use this for initialization
	void Start () {

		max = 15;
		par = GameObject.Find ("ObjParent").transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void instanceObj(){
		StartCoroutine (SpawnLater());
	}
	public void stopCallInvo(){
		CancelInvoke ("instanceObj");
	}
	IEnumerator SpawnLater() {
		float ti = Random.Range (0f, 2f);
		yield return new WaitForSeconds(ti);
		// n runs from 0 to max-1. With max at 15, 11 of 15 rolls spawn, and a lower max raises the
		// odds.
		int n = Random.Range (0, max);
		if (n <= 10) {
			int index = Random.Range (0, 7);
			GameObject obj = Instantiate (trash [index], transform.position, Quaternion.identity) as GameObject;
			obj.transform.parent = par;

		}
	}
	public void AutoIns(){

		InvokeRepeating ("instanceObj", 4f, 2f);
	}
}
