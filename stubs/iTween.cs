// Stand-in for the iTween tweening library: no tweening over time, each call leaves the end state at once.
using UnityEngine;

public class iTween {
	// Sets the alpha of the SpriteRenderers of the object and its children.
	public static void FadeTo(GameObject target, float alpha, float time) {
		var r = target.GetComponent<SpriteRenderer>();
		if (r != null) r.color.a = alpha;
		foreach (Transform child in target.transform) FadeTo(child.gameObject, alpha, time);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		target.transform.eulerAngles = rotation;
	}

	// Scales up from the given scale to where the object started: it ends as it was.
	public static void ScaleFrom(GameObject target, Vector3 scale, float time) { }
}
