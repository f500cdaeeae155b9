/*
 * Builds a 5 by 3 grid of 15 positions and places 15 piece prefabs on it in random order: even
 * prefab indices are shuffled among even slots and odd indices among odd slots. Each spawned piece
 * is stored in insObj at its prefab index, so insObj[k] sitting at vtArr[k] means piece k is home;
 * Pieces uses that comparison to detect completion.
 */
using UnityEngine;
using System.Collections;

public class Scene4_Manager : MonoBehaviour {

	public Vector3[] vtArr = new Vector3[15];
	public GameObject[] images;
	public GameObject[] insObj = new GameObject[15];
	private ArrayList sttL = new ArrayList();
	private ArrayList sttC = new ArrayList();
	// Use this for initialization
	void Start () {
		// Vector 3
		vtArr[0] = new Vector3(-4.6f, 2.3f, 0);
		vtArr[1] = new Vector3(-2.3f, 2.3f, 0);
		vtArr[2] = new Vector3(0, 2.3f, 0);
		vtArr[3] = new Vector3(2.3f, 2.3f, 0);
		vtArr[4] = new Vector3(4.6f, 2.3f, 0);

		vtArr[5] = new Vector3(-4.6f, 0, 0);
		vtArr[6] = new Vector3(-2.3f, 0, 0);
		vtArr[7] = new Vector3(0, 0, 0);
		vtArr[8] = new Vector3(2.3f, 0, 0);
		vtArr[9] = new Vector3(4.6f, 0, 0);

		vtArr[10] = new Vector3(-4.6f, -2.3f, 0);
		vtArr[11] = new Vector3(-2.3f, -2.3f, 0);
		vtArr[12] = new Vector3(0, -2.3f, 0);
		vtArr[13] = new Vector3(2.3f, -2.3f, 0);
		vtArr[14] = new Vector3(4.6f, -2.3f, 0);

		// ArrayList
		sttL.Add(0);
		sttL.Add(2);
		sttL.Add(4);
		sttL.Add(6);
		sttL.Add(8);
		sttL.Add(10);
		sttL.Add(12);
		sttL.Add(14);

		sttC.Add(1);
		sttC.Add(3);
		sttC.Add(5);
		sttC.Add(7);
		sttC.Add(9);
		sttC.Add(11);
		sttC.Add(13);
		// Instantiate

		for(int i=0; i<vtArr.Length; i+=2){
			// For example, if j is 3 then k is 6: prefab 6 goes to slot i, and 6 is removed so
			// that no prefab is placed twice.
			int j = Random.Range(0, sttL.Count);
			int k = int.Parse(sttL[j].ToString());

			GameObject obj = Instantiate(images[k], vtArr[i],Quaternion.identity) as GameObject;
			obj.name = images[k].name;
			Transform parent = GameObject.Find("PiecesPar").transform;
			obj.transform.parent = parent;
			insObj[k] = obj;
			sttL.RemoveAt(j);
		}
		for(int i=1; i<vtArr.Length; i+=2){
			int j = Random.Range(0, sttC.Count);
			int k = int.Parse(sttC[j].ToString());

			GameObject obj = Instantiate(images[k], vtArr[i],Quaternion.identity) as GameObject;
			obj.name = images[k].name;
			Transform parent = GameObject.Find("PiecesPar").transform;
			obj.transform.parent = parent;
			insObj[k] = obj;
			sttC.RemoveAt(j);
		}
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}
}
