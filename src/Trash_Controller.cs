/*
 * When an object tagged Clean touches this trash, it stores its name in the static Name and shows
 * the same-named animation under Bin_Animation/TypeOfTrash. It then enables only the bin whose
 * name matches TypeOfTrash and destroys itself.
 */
using UnityEngine;

public class Trash_Controller : MonoBehaviour {

	public int TypeOfTrash;
	public static string Name;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Clean"){

			// Name must be set before doRac, which compares against it; DoRac_Animation.doRac
			// later reads it as well.
			Name = name;

			doRac();
			Transform parent = GameObject.Find("BackGround").transform.FindChild("Bin").transform;
			foreach(Transform child in parent){
				if(child.name == TypeOfTrash.ToString()){
					child.gameObject.GetComponent<BoxCollider2D>().enabled = true;
				}
				else{
					child.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				}
			}

			Destroy(gameObject);
		}
	}

	void doRac(){
		Transform parent = GameObject.Find("BackGround").transform.FindChild("Bin_Animation").FindChild(TypeOfTrash.ToString()).transform;
		Debug.Log(parent.name);
		foreach(Transform child in parent){
			if(child.name == Name){
				child.gameObject.SetActive(true);
			}
			else{
				child.gameObject.SetActive(false);
			}
		}
	}
}
