using UnityEngine;

/// <summary>
/// Each instance adds to the count that GameManager needs to reach 4.
/// </summary>
public class DieuKienObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// GameManager.Start resets CheckObj to 0. If it runs after these Starts, the count is
		// lost.
		GameManager.CheckObj++;
	}
}
