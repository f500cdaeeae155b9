/*
 * Plays one of two assigned clips when an object tagged doRac enters this trigger, picking the
 * clip by this object's name; any other name stays silent.
 */
using UnityEngine;

public class Bin_Audio : MonoBehaviour {

	// Use this for initialization
	public AudioClip voCo;
	public AudioClip huuCo;
	private AudioSource asou;
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "doRac"){
			if(name == "bin1_1"){
				asou = GetComponent<AudioSource>();
				asou.clip = voCo;
				asou.Play();
				Debug.Log(1111111);
			}
			else if(name == "bin1_2"){
				asou = GetComponent<AudioSource>();
				asou.clip = huuCo;
				asou.Play();
				Debug.Log(222222222);
			}
		}
	}
}
