/*
 * Clicking scales this object up from a reduced scale, then opens URL plus a device parameter half
 * a second later.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {

	public string URL;

	/// <summary>
	/// Overwrites any URL set in the Inspector.
	/// </summary>
	void Start(){
		URL = "http://redirect.jalvonix.com/com.jalvonix.CleanUpRoom";
	}

	IEnumerator WaitAndShoot(){
		iTween.ScaleFrom(gameObject, new Vector3 (0.5f , 0.5f , 0.0f), 0.2f);
		
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL(URL+"&device=UNITY_ANDROID");

	}
	void OnMouseDown(){
		
		StartCoroutine(WaitAndShoot());
	} 
}
