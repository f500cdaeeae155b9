// The start: does Unity's part for the catch mini-game (Scene5a) on the engine stand-in. It makes the
// objects the scene would hold, presses Start, runs frames, moves the bin under each "Clean" item that
// is spawned and lets it land, lets each "Trash" item fall by, and prints each catch with the score
// and how the round ended.
using System;
using System.Linq;
using UnityEngine;

var digits = Enumerable.Range(0, 10).Select(i => new Sprite { name = i.ToString() }).ToArray();
Application.LoadLevel("Scene5a");

var start = Make("Start", new GameObject("Panel_StartScene").transform);
start.AddComponent<Panel_StartScene>();

var bin = Make("bin2", null, "Bin");
bin.AddComponent<AudioSource>();
var manager = bin.AddComponent<Bin_Manager>();
Make("ObjFail", bin.transform).AddComponent<ObjFail>();
new GameObject("ObjParent");

var display = new GameObject("GameObject").AddComponent<Score_mn5>();
display.mn3 = digits;
display.num1 = Digit("num1");
display.num2 = Digit("num2");
display.num3 = Digit("num3");

var buttons = new GameObject("Button");
var gameOver = new GameObject("GameOver");
var next = new GameObject("btn_NextMini");
foreach (var b in new[] { gameOver, next }) { b.transform.parent = buttons.transform; b.SetActive(false); }

manager.Obj = new[] { Item("Clean"), Item("Trash") };

Host.Frame();
start.SendMessage("Scene5");
Console.WriteLine("Start pressed: items fall from t = 1 s");
var items = GameObject.Find("ObjParent").transform;
while (Host.time < 120 && !gameOver.activeSelf && !next.activeSelf) {
	Host.Frame();
	foreach (Transform item in items) {
		if (item.gameObject.tag == "Trash") continue;
		Host.Press(bin);
		Host.Drag(new Vector3(item.position.x, 0, 0));
		Host.Release();
		string kind = item.gameObject.tag;
		Host.Touch(item.gameObject, bin);
		Console.WriteLine($"{Host.time,6:0.00} s  caught {kind,-5} at x {bin.transform.position.x,5:0.00}  score {Bin_Manager.Score,4}  shown {Shown()}");
	}
}
Console.WriteLine(gameOver.activeSelf ? "Round lost: GameOver shown" : next.activeSelf ? "Round won: btn_NextMini shown" : "Round still going after 120 s");
Console.WriteLine($"Final score {Bin_Manager.Score}; falling items left: {(GameObject.Find("ObjParent") == null ? "none, ObjParent gone" : items.childCount.ToString())}");

string Shown() => string.Concat(new[] { display.num1, display.num2, display.num3 }
	.Select(d => d.GetComponent<SpriteRenderer>().sprite?.name ?? " "));

GameObject Make(string name, Transform parent, string tag = "Untagged") {
	var go = new GameObject(name) { tag = tag };
	go.transform.parent = parent;
	go.AddComponent<BoxCollider2D>();
	return go;
}

GameObject Digit(string name) {
	var go = new GameObject(name);
	go.AddComponent<SpriteRenderer>();
	return go;
}

GameObject Item(string tag) {
	var go = Host.Prefab(Make(tag, null, tag));
	go.AddComponent<Rigidbody2D>();
	go.AddComponent<Obj_Gravita>();
	return go;
}
