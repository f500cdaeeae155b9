using System;
using System.Linq;
using UnityEngine;
using Xunit;

// M1-M6: the mini-games, started from the start panel's buttons or their manager's Start.
public class MiniGameTests : Scene {
	static readonly Type Box = typeof(BoxCollider2D), Sprite = typeof(SpriteRenderer), Audio = typeof(AudioSource), Body = typeof(Rigidbody2D);
	GameObject over, next;
	readonly GameObject start;

	public MiniGameTests() { start = Make("Start", Make("Panel_StartScene"), null, typeof(Panel_StartScene)); }

	T Display<T>(string name, Action<T, GameObject[]> wire, int digits = 3) where T : Component {
		var go = Make(name, null, null, typeof(T));
		wire(go.GetComponent<T>(), DigitSlots(go, digits));
		return go.GetComponent<T>();
	}

	static GameObject[] Children(string parent) =>
		GameObject.Find(parent)?.transform.Cast<Transform>().Select(t => t.gameObject).ToArray() ?? new GameObject[0];

	// Scene1a: GameManager with seven trash prefabs of type 1, bins of type 1 and 2, the score display.
	GameObject[] Sorting() {
		var trash = Host.Prefab(Make("Trash", null, "Trash", Box, Body, typeof(testTouch)));
		trash.GetComponent<testTouch>().typeOfTrash = 1;
		Make("GameManager", null, null, typeof(Game_mng)).GetComponent<Game_mng>().trash = Enumerable.Repeat(trash, 7).ToArray();
		Hidden("hint", Make("Guide"));
		Make("ObjParent");
		Display<SpriteScore>("Score", (s, d) => (s.numSprite, s.num1, s.num2, s.num3) = (Digits, d[0], d[1], d[2]));
		(over, next) = Buttons();
		var bins = new[] { "bin1", "bin2" }.Select(n => Make(n, null, null, Box, Audio, typeof(Score))).ToArray();
		bins[1].GetComponent<Score>().typeOfBin = 2;
		bins[0].GetComponent<Score>().typeOfBin = 1;
		start.SendMessage("Scene1");
		return bins;
	}

	static void Swipe(GameObject go, float dx) {
		Host.Press(go);
		Host.Drag(go.transform.position + new Vector3(dx, 0, 0));
		Host.Release();
	}

	[Fact]
	public void M1_SwipeTrashIntoTheRightBinUntil100() {
		var bins = Sorting();
		Assert.True(!start.transform.parent.gameObject.activeSelf && GameObject.Find("hint") != null);
		Host.Run(3.98f);
		Assert.Empty(Children("ObjParent"));
		while (Children("ObjParent").Length == 0) Host.Frame();
		Host.Frame();
		var t = Children("ObjParent")[0];
		Assert.Equal(0.1f, t.GetComponent<Rigidbody2D>().gravityScale);
		float x = t.transform.position.x;
		Swipe(t, -1); Swipe(t, -1);
		Assert.Equal(x - 4, t.transform.position.x);
		Swipe(t, 1); Swipe(t, 1); Swipe(t, 1);
		Assert.Equal(x + 4, t.transform.position.x, 3);
		Host.Touch(t, bins[0]);
		Assert.Equal(("_10", 10), (Shown(Children("Score")), Score.score));
		while (!next.activeSelf && Host.time < 100) {
			Host.Frame();
			foreach (var c in Children("ObjParent")) Host.Touch(c, bins[0]);
		}
		Assert.Equal("100", Shown(Children("Score")));
		Assert.Equal(0.35f, Score.speedGame, 4);
		Assert.Null(GameObject.Find("ObjParent"));
		Host.Run(4f);
		Assert.Null(GameObject.Find("Trash(Clone)"));
	}

	[Fact]
	public void M1_WrongBinCosts5AndBelow0EndsTheGame() {
		var bins = Sorting();
		var trash = Enumerable.Range(0, 4).Select(i => (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("GameManager").GetComponent<Game_mng>().trash[0], new Vector3(i, 0, 0), Quaternion.identity)).ToArray();
		Host.Touch(trash[0], bins[0]);
		Host.Touch(trash[1], bins[1]);
		Host.Touch(trash[2], bins[1]);
		Assert.Equal((0, false), (Score.score, over.activeSelf));
		Host.Touch(trash[3], bins[1]);
		Assert.Equal((0, true), (Score.score, over.activeSelf));
		Assert.Null(GameObject.Find("ObjParent"));
	}

	// Scene2a: the clock on GameManager, the dish score, and left and right plate prefabs.
	DigitalClock Plates() {
		var clock = Display<DigitalClock>("GameManager", (c, d) => (c.spriteTime, c.heartSprite, c.time1, c.time2, c.time3, c.time4) = (Digits, Digits, d[0], d[1], d[2], d[3]), 4);
		clock.gameObject.AddComponent<BoxCollider2D>();
		clock.HeartSprite = Make("Heart", null, null, Sprite);
		var sprite = Make("Sprite");
		Make("Time", sprite);
		Display<DishScore>("Dish", (s, d) => (s.newSprite, s.num1, s.num2, s.num3) = (Digits, d[0], d[1], d[2])).transform.parent = sprite.transform;
		var mark = Host.Prefab(Make("Tam", null, null, Sprite, typeof(tamNgamControl)));
		var launcher = Make("DishManager", null, null, typeof(DishLeftControl)).GetComponent<DishLeftControl>();
		launcher.dishL = Plate("L", typeof(Dishes));
		launcher.dishR = Plate("R", typeof(DishesRight));
		launcher.dishL.GetComponent<Dishes>().tamN = launcher.dishR.GetComponent<DishesRight>().tamN = mark;
		(over, next) = Buttons();
		start.SendMessage("Scene2");
		return clock;
	}

	static GameObject Plate(string name, Type script) {
		var plate = Host.Prefab(Make(name, null, null, typeof(CircleCollider2D), Sprite, Audio, Body, script));
		Hidden("piece", plate, Body, typeof(addForceRanD));
		return plate;
	}

	static GameObject[] Flying() => new[] { "L(Clone)", "R(Clone)" }.Select(GameObject.Find).Where(p => p != null && Clickable(p)).ToArray();

	[Fact]
	public void M2_TapPlatesUntil100WhileTheClockCounts() {
		var clock = Plates();
		Host.Run(42f, 0.05f);
		Assert.Equal("_42", Shown(clock.time2, clock.time3, clock.time4));
		while (Flying().Length == 0) Host.Frame();
		var plate = Flying()[0];
		Host.Click(plate);
		Assert.Equal(10, Dishes.score);
		Assert.Equal("_10", Shown(Children("Dish")));
		Assert.NotNull(GameObject.Find("Tam(Clone)"));
		Assert.True(Child(plate, "piece").activeSelf && !Clickable(plate));
		Host.Run(1.02f);
		Assert.Null(GameObject.Find("Tam(Clone)"));
		Host.Run(1f);
		Assert.NotSame(plate, GameObject.Find(plate.name));
		while (!next.activeSelf && Host.time < 200) {
			Host.Frame();
			foreach (var p in Flying()) Host.Click(p);
		}
		Assert.Equal(("100", 100), (Shown(Children("Dish")), Dishes.score));
		var time = Shown(clock.time3, clock.time4);
		Host.Run(4f);
		Assert.Equal(time, Shown(clock.time3, clock.time4));
		Assert.Empty(Flying());
	}

	[Fact]
	public void M2_ThreePlatesReachingTheClockEndIt() {
		var clock = Plates();
		var dish = GameObject.Find("DishManager").GetComponent<DishLeftControl>().dishL;
		Host.Run(125f, 0.05f);
		Assert.Equal("_125", Shown(clock.time1, clock.time2, clock.time3, clock.time4));
		for (int i = 0; i < 3; i++) {
			Assert.False(over.activeSelf);
			Host.Touch((GameObject)UnityEngine.Object.Instantiate(dish, new Vector3(0, 0, 0), Quaternion.identity), clock.gameObject);
		}
		Assert.True(over.activeSelf);
		Assert.Equal("0", clock.HeartSprite.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("_125", Shown(clock.time1, clock.time2, clock.time3, clock.time4));
		Host.Run(4f);
		Assert.Equal("_125", Shown(clock.time1, clock.time2, clock.time3, clock.time4));
		Assert.Empty(Flying());
	}

	// Scene3a: six upper and six lower creature prefabs, each a root holding the creature, which holds "bua".
	void Creatures() {
		var game = Make("GameController", null, null, typeof(Mini3GameManager)).GetComponent<Mini3GameManager>();
		game.enemys = Enumerable.Range(0, 6).Select(i => Creature("E" + i, "E" + i, "up")).ToArray();
		game.enemys_2 = Enumerable.Range(0, 6).Select(i => Creature("D" + i, "E" + i, "down")).ToArray();
		Make("Enemys");
		Make("SmileAudio", null, null, Audio);
		var hearts = Display<Sprite_mn3>("SpriteScore_Heart", (s, d) => (s.mn3, s.heartSpri, s.num1, s.num2, s.num3) = (Digits, Digits, d[0], d[1], d[2]));
		hearts.numHeart = Make("Heart", null, null, Sprite);
		(over, next) = Buttons();
		start.SendMessage("Scene3");
	}

	static GameObject Creature(string root, string name, string tag) {
		var go = Host.Prefab(Make(root, null, tag));
		Hidden("bua", Make(name, go, null, Box, Audio, typeof(Animator), typeof(EnemysDestroy)), typeof(Hammer));
		return go;
	}

	[Fact]
	public void M3_CreaturesAppearAndHitsWinAt100() {
		Creatures();
		var seen = new System.Collections.Generic.List<GameObject>();
		for (int s = 0; s < 12; s++) {
			Host.Run(1f);
			var e = Children("Enemys").Last();
			Assert.DoesNotContain(e, seen);
			Assert.Equal(e.transform.position.y == -1.5f ? "up" : "down", e.tag);
			if (seen.Count > 0) Assert.NotEqual(seen.Last().transform.position, e.transform.position);
			Assert.NotNull(e.transform.FindChild(e.name));
			seen.Add(e);
		}
		var hit = Child(seen[0], seen[0].name);
		Host.Click(hit);
		Host.Click(hit);
		Assert.False(hit.GetComponent<Animator>().enabled);
		Assert.Equal("_10", Shown(Children("SpriteScore_Heart")));
		Child(hit, "bua").SendMessage("ScaleParent");
		Assert.Equal(new Vector3(1, 0.9f, 0), seen[0].transform.localScale);
		Child(hit, "bua").SendMessage("ham");
		Assert.NotSame(seen[0], GameObject.Find(seen[0].name));
		Host.Click(Child(seen[1], seen[1].name));
		Host.Run(1f);
		var fast = Children("Enemys").Last();
		Assert.Equal(1.5f, Child(fast, fast.name).GetComponent<Animator>().speed);
		foreach (var e in seen.Skip(2).Take(8)) Host.Click(Child(e, e.name));
		Assert.Equal(100, EnemysDestroy.scoreNum);
		Assert.True(next.activeSelf);
		int left = Children("Enemys").Length;
		Host.Run(3f);
		Assert.Equal(left, Children("Enemys").Length);
	}

	[Fact]
	public void M3_FiveEscapesEndTheGame() {
		Creatures();
		for (int i = 0; i < 5; i++) {
			Assert.False(over.activeSelf);
			Host.Run(1f);
			var e = Children("Enemys").Last();
			Child(e, e.name).SendMessage("des");
		}
		Assert.True(over.activeSelf);
		Assert.Equal("0", GameObject.Find("Heart").GetComponent<SpriteRenderer>().sprite.name);
		Host.Frame();
		Assert.Empty(Children("Enemys"));
		Host.Run(3f);
		Assert.Empty(Children("Enemys"));
	}

	[Fact]
	public void M4_PuzzleSwapsSameTypePiecesUntilSolved() {
		var game = Make("GameManager", null, null, typeof(Scene4_Manager)).GetComponent<Scene4_Manager>();
		game.images = Enumerable.Range(0, 15).Select(k => Host.Prefab(Make("p" + k, null, null, Box, Sprite, Audio, typeof(Pieces)))).ToArray();
		foreach (var p in game.images) p.GetComponent<Pieces>().TypeOfPices = int.Parse(p.name.Substring(1)) % 2;
		Make("PiecesPar");
		(over, next) = Buttons();
		start.SendMessage("Scene4");
		var pieces = game.insObj;
		Assert.All(Enumerable.Range(0, 15), k => Assert.Equal(k % 2, Array.FindIndex(game.vtArr, v => v == pieces[k].transform.position) % 2));
		var before = pieces[0].transform.position;
		Drop(pieces[0], pieces[1]);
		Assert.Equal(before, pieces[0].transform.position);
		Host.Press(pieces[0]);
		Host.Touch(pieces[0], pieces[2]);
		Host.Separate(pieces[0], pieces[2]);
		Host.Drag(new Vector3(20, 20, 0));
		Host.Release();
		Assert.Equal(before, pieces[0].transform.position);
		for (int k = 0; k < 15; k++) {
			var home = game.vtArr[k];
			if (pieces[k].transform.position == home) continue;
			Assert.False(next.activeSelf);
			Drop(pieces[k], pieces.First(p => p.transform.position == home));
		}
		Assert.True(next.activeSelf);
		Assert.DoesNotContain(pieces, Clickable);
	}

	static void Drop(GameObject piece, GameObject on) {
		Host.Press(piece);
		Host.Drag(on.transform.position);
		Host.Touch(piece, on);
		Host.Release();
		Host.Separate(piece, on);
	}

	// Scene5a: the bin "bin2" with ObjFail below it, the score display, and the item prefabs given.
	Bin_Manager Catching(params string[] items) {
		var bin = Make("bin2", null, "Bin", Box, Audio, typeof(Bin_Manager));
		Make("ObjFail", bin, null, Box, typeof(ObjFail));
		Make("ObjParent");
		Display<Score_mn5>("GameObject", (s, d) => (s.mn3, s.num1, s.num2, s.num3) = (Digits, d[0], d[1], d[2]));
		(over, next) = Buttons();
		var manager = bin.GetComponent<Bin_Manager>();
		manager.Obj = items.Select(tag => Host.Prefab(Make(tag, null, tag, Box, Body, typeof(Obj_Gravita)))).ToArray();
		start.SendMessage("Scene5");
		return manager;
	}

	void Play(GameObject bin) {
		while (!over.activeSelf && !next.activeSelf && Host.time < 100) {
			Host.Frame();
			foreach (var item in Children("ObjParent")) {
				Host.Press(bin);
				Host.Drag(item.transform.position);
				Host.Release();
				Assert.Equal(new Vector3(item.transform.position.x, -3.85f, 0), bin.transform.position);
				Assert.Equal(Bin_Manager.gra, item.GetComponent<Rigidbody2D>().gravityScale);
				Host.Touch(item, bin);
			}
		}
	}

	[Fact]
	public void M5_CatchingCleanThingsWinsAt100() {
		var bin = Catching("Clean").gameObject;
		Host.Run(0.98f);
		Assert.Empty(Children("ObjParent"));
		Play(bin);
		Assert.True(next.activeSelf && !over.activeSelf);
		Assert.Equal((100, "100"), (Bin_Manager.Score, Shown(Children("GameObject"))));
		Assert.Null(GameObject.Find("ObjParent"));
	}

	[Fact]
	public void M5_TrashCaughtAt0EndsTheRound() {
		var bin = Catching("Trash").gameObject;
		Play(bin);
		Assert.Equal((-10, true, false), (Bin_Manager.Score, over.activeSelf, next.activeSelf));
		Assert.Equal("0", Shown(Children("GameObject")).Trim('_'));
		Host.Run(3f);
		Assert.Null(GameObject.Find("ObjParent"));
		Assert.Null(GameObject.Find("Trash(Clone)"));
	}

	[Fact]
	public void M5_CleanFallingPastCosts5() {
		var manager = Catching("Clean");
		GameObject Item() => (GameObject)UnityEngine.Object.Instantiate(manager.Obj[0], new Vector3(0, 5.5f, 0), Quaternion.identity);
		var fail = Child(manager.gameObject, "ObjFail");
		Host.Touch(Item(), manager.gameObject);
		Host.Touch(Item(), fail);
		Assert.Equal((5, false), (Bin_Manager.Score, over.activeSelf));
		Host.Touch(Item(), fail);
		Assert.Equal((0, true), (Bin_Manager.Score, over.activeSelf));
	}

	[Fact]
	public void M6_TimeCounterShowsTheSeconds() {
		var time = Display<score_time>("time_game", (s, d) => (s.newSprite, s.num1, s.num2, s.num3) = (Digits, d[0], d[1], d[2]));
		var digits = new[] { time.num1, time.num2, time.num3 };
		Host.Run(7f);
		Assert.Equal("7--", Shown(digits));
		Host.Run(35f);
		Assert.Equal("42-", Shown(digits));
		Host.Run(263f, 0.5f);
		Assert.Equal("305", Shown(digits));
	}
}
