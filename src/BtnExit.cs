using UnityEngine;

/// <summary>
/// Stops the "bg" audio as soon as this scene starts.
/// </summary>
public class BtnExit : MonoBehaviour {

	private GameObject sou;

	// Use this for initialization
	void Start () {
		sou = GameObject.Find("bg").gameObject;
		sou.GetComponent<AudioSource>().Pause();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		Application.LoadLevel("Game");
	}
}
