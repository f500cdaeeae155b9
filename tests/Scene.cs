using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part of a test: a fresh scene on the engine stand-in, and helpers that make objects.
public abstract class Scene {
	protected static readonly Sprite[] Digits = Enumerable.Range(0, 10).Select(i => new Sprite { name = i.ToString() }).ToArray();

	protected Scene() {
		Host.Reset();
		UnityEngine.Random.InitState(7);
	}

	protected static GameObject Make(string name, GameObject parent = null, string tag = null, params Type[] components) {
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		go.transform.parent = parent?.transform;
		foreach (var t in components) go.AddComponent(t);
		return go;
	}

	protected static GameObject Hidden(string name, GameObject parent, params Type[] components) {
		var go = Make(name, parent, null, components);
		go.SetActive(false);
		return go;
	}

	protected static GameObject Child(GameObject go, string path) =>
		path.Split('/').Aggregate(go.transform, (t, n) => t.FindChild(n)).gameObject;

	protected static float Alpha(GameObject go) => go.GetComponent<SpriteRenderer>().color.a;
	protected static bool Clickable(GameObject go) => go.GetComponent<Collider2D>().enabled;
	protected static string Shown(params GameObject[] digits) =>
		string.Concat(digits.Select(d => d.activeSelf ? d.GetComponent<SpriteRenderer>().sprite?.name ?? "_" : "-"));

	protected static GameObject[] DigitSlots(GameObject parent, int n) =>
		Enumerable.Range(1, n).Select(i => Make("num" + i, parent, null, typeof(SpriteRenderer))).ToArray();

	// "Menu" with Icon "1".."4" (only "1" lit at the start) and an empty "Tool".
	protected static GameObject[] Icons() {
		var menu = Make("Menu");
		var icon = Make("Icon", menu);
		Make("Tool", menu);
		return Enumerable.Range(1, 4).Select(i => Make(i.ToString(), icon, null,
			typeof(CircleCollider2D), typeof(SpriteRenderer), typeof(ClickInconMenu))).ToArray();
	}

	// The icons that are lit and clickable, e.g. "3".
	protected static string Lit(GameObject[] icons) =>
		string.Concat(icons.Where(i => Alpha(i) == 1 && Clickable(i)).Select(i => i.name));

	protected static (GameObject over, GameObject next) Buttons() {
		var b = Make("Button");
		return (Hidden("GameOver", b), Hidden("btn_NextMini", b));
	}

	// Holds the tool with the mouse over the spot, touching it, for some frames.
	protected static void Rub(GameObject tool, GameObject spot, int frames) {
		Host.Press(tool);
		Host.Drag(spot.transform.position);
		Host.Touch(tool, spot);
		for (int i = 0; i < frames; i++) Host.Frame();
		Host.Release();
		Host.Separate(tool, spot);
	}
}
