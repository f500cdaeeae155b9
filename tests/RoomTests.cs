/*
 * Scenario tests drive the room scripts through the Scene base helpers: each test builds the
 * objects a script looks up, then feeds it clicks, drags, touches and frames through Host and
 * checks the resulting visibility, alpha, colliders and static flags. The Scene constructor resets
 * Host for each test, but static tool flags persist, so finish tests set every flag they rely on.
 * Most tool tests call Icons() first, because Tool() parents to "Menu" and Lit() reads the four
 * icons. Rub() holds a tool over a spot for a fixed number of frames, so frame counts set how far
 * a spot fades.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// R1-R14: the rooms' tools, tasks and finishes.
public class RoomTests : Scene {
	/// <summary>
	/// Short names for the component types most objects here need.
	/// </summary>
	static readonly Type Box = typeof(BoxCollider2D), Sprite = typeof(SpriteRenderer), Audio = typeof(AudioSource);

	// BackGround/<group>/<names>, each with the given components.
	static GameObject[] Group(string group, string tag, Type[] components, params string[] names) {
		// Reuses an existing BackGround, so two Group calls such as those in Spots share one
		// parent.
		var bg = GameObject.Find("BackGround") ?? Make("BackGround");
		var g = Make(group, bg);
		// Every named child gets the same tag and components, so names, not components, tell the
		// group's members apart.
		return names.Select(n => Make(n, g, tag, components)).ToArray();
	}

	/// <summary>
	/// Needs a "Menu" object, so Icons() must run first; the tool is named after its tag and always
	/// carries a collider, sprite, audio and MousePoint before the extra components.
	/// </summary>
	static GameObject Tool(string tag, params Type[] components) =>
		Make(tag, GameObject.Find("Menu"), tag, new[] { Box, Sprite, Audio, typeof(MousePoint) }.Concat(components).ToArray());

	[Fact]
	public void R1_MenuIconsShowTheirTool() {
		var icons = Icons();
		// Tools "1".."4" start hidden under Tool, so any shown tool was turned on by an icon
		// click.
		var tools = Enumerable.Range(1, 4).Select(i => Hidden(i.ToString(), GameObject.Find("Tool"))).ToArray();
		Host.Frame();
		// After one frame only icon "1" is lit and clickable.
		Assert.Equal("1", Lit(icons));
		// Icon "2" is not lit yet, so clicking it must show no tool.
		Host.Click(icons[1]);
		Assert.DoesNotContain(tools, t => t.activeSelf);
		Host.Click(icons[0]);
		Assert.Equal(new[] { true, false, false, false }, tools.Select(t => t.activeSelf));
	}

	[Fact]
	public void R2_HandCarriesEachTrashToTheBinThenUnlocksIcon2() {
		var trash = Group("Trash", "Trash", new[] { Box }, "chai", "lon");
		var bin = Make("Bin", null, "Bin", Box);
		var icons = Icons();
		var hand = Make("1", GameObject.Find("Tool"), null, Box, Sprite, typeof(Clean));
		var anim = Hidden("5", hand, typeof(Clean_Animation));
		var images = Make("Images", hand);
		foreach (var t in trash) Hidden(t.name, images);
		// Start position x = 3 is where the hand must return after each bin drop.
		hand.transform.position = new Vector3(3, 3, 0);
		foreach (var t in trash) {
			hand.SetActive(true);
			Host.Touch(hand, t);
			Assert.True(anim.activeSelf && Child(images, t.name).activeSelf);
			Assert.DoesNotContain(trash, x => Clickable(x));
			Host.Press(hand);
			// Before cleanComplete, dragging must not move the hand: x stays 3.
			Host.Drag(new Vector3(0, 0, 0));
			Assert.Equal(3f, hand.transform.position.x);
			anim.SendMessage("cleanComplete");
			Host.Press(hand);
			// After cleanComplete the drag moves it to x = 1, and releasing keeps it there.
			Host.Drag(new Vector3(1, 1, 0));
			Host.Release();
			Assert.Equal(1f, hand.transform.position.x, 3);
			Assert.Equal("1", Lit(icons));
			Host.Touch(hand, bin);
			// Touching the bin hides the hand and that trash's image and puts the hand back at x =
			// 3 for the next piece.
			Assert.False(hand.activeSelf || Child(images, t.name).activeSelf);
			Assert.Equal(3f, hand.transform.position.x);
		}
		// Icon "2" lights only after both pieces are binned; after the first, "1" is still the
		// only lit icon.
		Assert.Equal("2", Lit(icons));
		Assert.True(Clean.checkTool1);
	}

	static GameObject[] Spots(params string[] names) {
		// Dirty1 mirrors the Water spots by name, untagged, so the test can count the dirt left
		// after each spot is done.
		Group("Dirty1", null, new Type[0], names);
		return Group("Water", "nuoc", new[] { Box, Sprite, typeof(WaterController) }, names);
	}

	[Fact]
	public void R3_SprayingEverySpotUnlocksIcon3() {
		var spots = Spots("a", "b");
		var icons = Icons();
		var bottle = Tool("binhXit", typeof(BinhXit));
		var jet = Hidden("nuoc", bottle);
		Host.Frame();
		// Spots start fully transparent before any spraying.
		Assert.Equal(0f, Alpha(spots[0]));
		Host.Press(bottle);
		Host.Drag(new Vector3(0, 0, 0));
		Host.Touch(bottle, spots[0]);
		Host.Run(0.4f);
		Assert.True(jet.activeSelf && bottle.GetComponent<AudioSource>().isPlaying);
		// 0.4 s of contact brings the spot to alpha 20/80; a further 0.42 s finishes it, so Dirty1
		// drops from two children to one.
		Assert.Equal(20 / 80f, Alpha(spots[0]));
		Host.Run(0.42f);
		Assert.Equal(1, GameObject.Find("Dirty1").transform.childCount);
		// Separating stops the jet and the sound, and icon "1" is still the only lit one.
		Host.Separate(bottle, spots[0]);
		Assert.False(jet.activeSelf || bottle.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("1", Lit(icons));
		Host.Touch(bottle, spots[1]);
		// 0.86 s, as for the first spot, finishes the second, empties Dirty1, lights icon "3" and
		// hides the bottle.
		Host.Run(0.86f);
		Assert.Equal(0, GameObject.Find("Dirty1").transform.childCount);
		Assert.Equal("3", Lit(icons));
		Assert.True(BinhXit.checkTool2 && !bottle.activeSelf);
	}

	[Fact]
	public void R4_ClothWipesSprayedSpotsAndUnlocksIcon4() {
		var spots = Spots("a", "b");
		var icons = Icons();
		// The spray is a separate object with the binhXit tag, not a Menu tool, so only its tag
		// counts here.
		var spray = Make("spray", null, "binhXit", Box, typeof(MousePoint));
		var cloth = Tool("khan", typeof(KhanController));
		Rub(spray, spots[0], 41);
		// The cloth does nothing on an unsprayed spot: after 20 frames alpha is still 0.
		Rub(cloth, spots[1], 20);
		Assert.Equal(0f, Alpha(spots[1]));
		Rub(cloth, spots[0], 31);
		// 41 spray frames then 31 cloth frames leave alpha at 50/80, and 21 more cloth frames
		// remove spot a.
		Assert.Equal(50 / 80f, Alpha(spots[0]));
		Rub(cloth, spots[0], 21);
		Assert.Null(GameObject.Find("a"));
		Assert.Equal("1", Lit(icons));
		// The second spot needs the same spray-then-cloth sequence before icon "4" lights and the
		// cloth hides.
		Rub(spray, spots[1], 41);
		Rub(cloth, spots[1], 32);
		Assert.Null(GameObject.Find("b"));
		Assert.Equal("4", Lit(icons));
		Assert.True(KhanController.checkTool3 && !cloth.activeSelf);
	}

	[Fact]
	public void R5_VacuumClearsTheFourTableMarks() {
		var icons = Icons();
		var marks = Enumerable.Range(1, 4).Select(i => Make("vet" + i, null, "vetBan", Box, Sprite, typeof(Ban_SanNha))).ToArray();
		var vacuum = Tool("hutBui", typeof(MayHutBui));
		foreach (var m in marks) {
			Assert.True(vacuum.activeSelf);
			Host.Touch(vacuum, m);
			Host.Run(1f);
			// One second of contact brings each mark to alpha 30/80, and one more frame removes
			// it.
			Assert.Equal(30 / 80f, Alpha(m));
			Host.Frame();
			Assert.Null(GameObject.Find(m.name));
		}
		// Once all four marks are gone no icon is lit, and the vacuum is hidden.
		Assert.Equal("", Lit(icons));
		Assert.True(MayHutBui.checkTool4 && !vacuum.activeSelf);
	}

	static GameObject Finish(params Type[] manager) {
		Make("GameManager", null, null, manager);
		Hidden("sao", Make("sao_2"));
		var next = Make("btn_Next", null, null, Box, Sprite);
		// Next starts unclickable and invisible; Done() needs both turned back on and the star
		// under sao_2 shown.
		next.GetComponent<BoxCollider2D>().enabled = next.GetComponent<SpriteRenderer>().enabled = false;
		return next;
	}

	static bool Done(GameObject next) => Child(GameObject.Find("sao_2"), "sao").activeSelf && Clickable(next) && next.GetComponent<SpriteRenderer>().enabled;

	[Fact]
	public void R6_Room1EndsWhenEveryToolIsDone() {
		var next = Finish(typeof(GameManager));
		// Four DieuKienObj objects sit in the scene while the manager runs.
		for (int i = 0; i < 4; i++) Make("dk", null, null, typeof(DieuKienObj));
		Clean.checkTool1 = KhanController.checkTool3 = true;
		MayHutBui.checkTool4 = false;
		// With checkTool4 still false, two seconds are not enough to finish.
		Host.Run(2f);
		Assert.False(Done(next));
		MayHutBui.checkTool4 = true;
		Host.Run(1f);
		Assert.True(Done(next));
		// Finishing clears the three tool flags.
		Assert.False(Clean.checkTool1 || KhanController.checkTool3 || MayHutBui.checkTool4);
	}

	[Fact]
	public void R7_WashingTheDishes() {
		var bg = Make("BackGround");
		var bowl = Make("DoBan", bg, null, Box, Audio, typeof(RuaBat));
		var basin = Make("Chau", bg, null, Box, Audio, typeof(RuaBat));
		var stages = Enumerable.Range(1, 5).Select(i => Hidden(i.ToString(), basin)).ToArray();
		var clean = Hidden("DoSach", bg);
		var foam = Make("BotXP", bg, null, Sprite);
		var arrow = Make("MuiTen", bg);
		Host.Click(bowl);
		Assert.True(stages[0].activeSelf && GameObject.Find("DoBan") == null);
		// Clicking the bowl removes DoBan, shows stage "1" and moves the arrow to (0.15, -2.3, 0).
		Assert.Equal(new Vector3(0.15f, -2.3f, 0), arrow.transform.localPosition);
		// Three more basin clicks leave only stage "4" shown; the foam is still at alpha 1 and the
		// flag unset.
		for (int i = 2; i <= 4; i++) Host.Click(basin);
		Assert.Equal(new[] { false, false, false, true, false }, stages.Select(s => s.activeSelf));
		Assert.Equal(1f, Alpha(foam));
		Assert.False(RuaBat.checkTool5_s2);
		// The fifth click sets the flag, shows stage "5" and DoSach, and hides the foam, the basin
		// collider and the arrow.
		Host.Click(basin);
		Assert.True(RuaBat.checkTool5_s2 && stages[4].activeSelf && clean.activeSelf);
		Assert.False(foam.activeSelf || Clickable(basin));
		Assert.Null(GameObject.Find("MuiTen"));
	}

	[Fact]
	public void R8_VacuumingThePuddles() {
		var icons = Icons();
		var pool = Make("Nuoc");
		var puddles = new[] { "n1", "n2" }.Select(n => Make(n, pool, null, Box, Sprite, Audio, typeof(LauNuoc))).ToArray();
		var vacuum = Make("hutBui", null, "hutBui", Box, Sprite, typeof(MousePoint));
		Rub(vacuum, puddles[0], 20);
		// After 20 frames the puddle is at alpha 60/80; 41 more frames, 61 in all, remove it.
		Assert.Equal(60 / 80f, Alpha(puddles[0]));
		Rub(vacuum, puddles[0], 41);
		Assert.Null(GameObject.Find("n1"));
		Assert.False(LauNuoc.CheckTool4_S2);
		// The second puddle gets its 61 frames in one rub, which sets CheckTool4_S2 and turns off
		// the vacuum's collider and sprite.
		Rub(vacuum, puddles[1], 61);
		Assert.True(LauNuoc.CheckTool4_S2);
		Assert.Equal("", Lit(icons));
		Assert.False(Clickable(vacuum) || vacuum.GetComponent<SpriteRenderer>().enabled);
	}

	// BackGround with MuiTen "1".."3" (only "1" shown), GameObj "1".."3" (only "1" clickable) and <target> "1".."3" hidden.
	static GameObject[] Arrange(string target, Type script) {
		// Every group uses the names "1".."3", so steps match across GameObj, MuiTen and the
		// target.
		var names = new[] { "1", "2", "3" };
		// Hides all target children and every arrow except the first.
		foreach (var t in Group(target, null, new Type[0], names).Concat(Group("MuiTen", null, new Type[0], names).Skip(1))) t.SetActive(false);
		var things = Group("GameObj", null, new[] { Box, script }, names);
		// Only the first thing is clickable at the start.
		foreach (var t in things.Skip(1)) t.GetComponent<BoxCollider2D>().enabled = false;
		return things;
	}

	/// <summary>
	/// Visibility of each MuiTen child in order, e.g. {false, true, false} once the second arrow is
	/// showing.
	/// </summary>
	static bool[] Arrows() => GameObject.Find("MuiTen").transform.Cast<Transform>().Select(t => t.gameObject.activeSelf).ToArray();

	[Fact]
	public void R9_PuttingThingsAwayFillsTheCupboard() {
		var things = Arrange("Tu", typeof(SapXepDo));
		Host.Click(things[0]);
		Assert.True(Child(GameObject.Find("Tu"), "1").activeSelf && Clickable(things[1]));
		// The clicked thing is gone from GameObj and the next arrow is shown.
		Assert.Null(GameObject.Find("GameObj").transform.FindChild("1"));
		Assert.Equal(new[] { false, true, false }, Arrows());
		Host.Click(things[1]);
		Assert.False(SapXepDo.checkTool5_s3);
		// The flag is set only after the third and last thing is put away.
		Host.Click(things[2]);
		Assert.True(SapXepDo.checkTool5_s3);
	}

	[Fact]
	public void R10_Rooms2_3_5EndOnTheirOwnFlags() {
		var cases = new (Type manager, Action own)[] {
			(typeof(Scene2_Manager), () => RuaBat.checkTool5_s2 = true),
			(typeof(Scene3_Manager), () => SapXepDo.checkTool5_s3 = true),
			(typeof(Scene5_manager), () => SapXepDo.checkTool5_s3 = true),
		};
		foreach (var (manager, own) in cases) {
			Host.Reset();
			var next = Finish(manager);
			RuaBat.checkTool5_s2 = SapXepDo.checkTool5_s3 = false;
			// Clean.checkTool1 is false only for Scene5_manager, whose case still finishes once
			// its own flag is set.
			Clean.checkTool1 = manager != typeof(Scene5_manager);
			KhanController.checkTool3 = LauNuoc.CheckTool4_S2 = true;
			Host.Run(2f);
			Assert.False(Done(next));
			own();
			Host.Run(1f);
			Assert.True(Done(next));
			Assert.False(KhanController.checkTool3 || LauNuoc.CheckTool4_S2);
		}
	}

	[Fact]
	public void R11_ArrangingThingsOpensTheNextArrow() {
		var things = Arrange("BG", typeof(XepDo));
		Host.Click(things[0]);
		Assert.True(Child(GameObject.Find("BG"), "1").activeSelf && Clickable(things[1]));
		Assert.Equal(new[] { false, true, false }, Arrows());
		Assert.Null(GameObject.Find("GameObj").transform.FindChild("1"));
	}

	[Fact]
	public void R12_TableStainNeedsSprayBeforeTheWipe() {
		Group("Check2", null, new Type[0], "t");
		var ban = Group("Ban", null, new Type[0], "t")[0];
		var stain = Make("t", null, null, Box, Sprite, typeof(nuocControl));
		var spray = Make("spray", null, "binhXit", Box, typeof(MousePoint));
		var cloth = Make("cloth", null, "khan", Box, typeof(MousePoint));
		// A 30-frame spray is not enough: the 40-frame wipe that follows leaves the stain.
		Rub(spray, stain, 30);
		Rub(cloth, stain, 40);
		Assert.NotNull(GameObject.Find("t"));
		// 31 more spray frames clear the matching Check2 child, and a 31-frame wipe then removes
		// the stain and its Ban child.
		Rub(spray, stain, 31);
		Assert.Equal(0, GameObject.Find("Check2").transform.childCount);
		Rub(cloth, stain, 31);
		Assert.Null(GameObject.Find("t"));
		Assert.Equal(0, GameObject.Find("Ban").transform.childCount);
	}

	[Fact]
	public void R13_TrashGoesIntoTheBinOfItsType() {
		var bins = Group("Bin", null, new[] { Box, typeof(BinShow) }, "1", "2");
		var anims = Group("Bin_Animation", null, new[] { Audio, typeof(DoRac_Animation) }, "1", "2");
		var piece = Make("chai", anims[1], null, Box, typeof(Rigidbody2D), typeof(DoRaac_Controller));
		Make("lon", anims[1]);
		foreach (var a in anims) a.SetActive(false);
		var clips = anims[1].GetComponent<DoRac_Animation>();
		clips.voCo = new AudioClip(); clips.huuCo = new AudioClip();
		var tool1 = Hidden("1", Make("Tool", Make("Menu")));
		var trash = Make("chai", null, null, Box, typeof(Trash_Controller));
		// TypeOfTrash 2 maps to the second bin, so only bins[1] becomes clickable.
		trash.GetComponent<Trash_Controller>().TypeOfTrash = 2;
		var hand = Make("hand", null, "Clean", Box);
		Host.Touch(hand, trash);
		// Find skips the piece because its parent anims[1] is inactive, so null here means the
		// touched trash was removed.
		Assert.Null(GameObject.Find("chai"));
		Assert.Equal((false, true), (Clickable(bins[0]), Clickable(bins[1])));
		Assert.True(piece.activeSelf && !Child(anims[1], "lon").activeSelf);
		Host.Touch(hand, bins[1]);
		Assert.True(anims[1].activeSelf && !anims[0].activeSelf && !Clickable(bins[1]));
		anims[1].SendMessage("doRac");
		Assert.Equal(0.2f, piece.GetComponent<Rigidbody2D>().gravityScale);
		var sound = anims[1].GetComponent<AudioSource>();
		// The bin sound has not started 0.3 s after doRac but is playing huuCo by 0.4 s.
		Host.Run(0.3f);
		Assert.False(sound.isPlaying);
		Host.Run(0.1f);
		Assert.True(sound.isPlaying && sound.clip == clips.huuCo);
		Host.Touch(piece, Make("lid", Make("BinImages"), null, Box));
		// anims[1] is active now, so Find would return the piece if the lid touch had not removed
		// it.
		Host.Frame();
		Assert.Null(GameObject.Find("chai"));
		anims[1].SendMessage("doRacXong");
		// doRacXong shows Tool "1" again and hides the animation.
		Assert.True(tool1.activeSelf && !anims[1].activeSelf);

		var vo = new AudioClip();
		var bin = Make("bin1_1", null, null, Box, Audio, typeof(Bin_Audio));
		bin.GetComponent<Bin_Audio>().voCo = vo;
		// A doRac-tagged object touching the bin sets voCo as the bin's clip.
		Host.Touch(Make("rac", null, "doRac", Box), bin);
		Assert.Same(vo, bin.GetComponent<AudioSource>().clip);
	}

	[Fact]
	public void R14_GuideArrowHidesOnMouseUp() {
		var guide = Make("Guide", null, null, Box, typeof(Guide_MuiTen));
		var arrow = Make("Guide", guide);
		// A full click on the guide hides its child arrow.
		Host.Click(guide);
		Assert.False(arrow.activeSelf);
	}
}
