using UnityEngine;

public class BG_Sound : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// Keeps the music object alive across scene loads so playback continues.
		DontDestroyOnLoad (gameObject);
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
