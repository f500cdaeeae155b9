/*
 * doRac lets the trash child named by Trash_Controller.Name fall and queues a clip chosen by this
 * object's name. doRacXong reactivates the tool named 1 under Menu and hides this object.
 */
using UnityEngine;
using System.Collections;

public class DoRac_Animation : MonoBehaviour {

	// Use this for initialization
	public AudioClip voCo;
	public AudioClip huuCo;
	private AudioSource aso;
	void Start () {
	
	}
	
	// Update is call ed once per frame
	void Update () {
	
	}

	public void doRac(){
		GameObject obj = transform.FindChild(Trash_Controller.Name).gameObject;
		// A gravity scale of 0.2 makes the item fall at a fifth of normal gravity.
		obj.GetComponent<Rigidbody2D>().gravityScale = 0.2f;
		if(name == "1"){
			aso = GetComponent<AudioSource>();
			aso.clip = voCo;
			StartCoroutine(PlaySoundLater());
		}
		else{
			aso = GetComponent<AudioSource>();
			aso.clip = huuCo;
			StartCoroutine(PlaySoundLater());
		}
	}

	public void doRacXong(){
		GameObject objMn = GameObject.Find("Menu").transform.FindChild("Tool").transform.FindChild("1").gameObject;
		objMn.SetActive(true);
		gameObject.SetActive(false);
	}

	IEnumerator PlaySoundLater()
	{
		yield return new WaitForSeconds(0.4f);
		aso.Play();
	}
}
