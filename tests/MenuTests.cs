using System.Linq;
using UnityEngine;
using Xunit;

// J1-J10: menus and moving between scenes.
public class MenuTests : Scene {
	static readonly System.Type Box = typeof(BoxCollider2D), Audio = typeof(AudioSource);

	static GameObject Music(string name) {
		var go = Make(name, null, null, Audio);
		go.GetComponent<AudioSource>().Play();
		return go;
	}

	[Fact]
	public void J1_PlayAndExitGoToTheRoomChooser() {
		Application.LoadLevel("Menu");
		var bg = Music("bg");
		Host.Click(Make("Btn_Play", null, null, Box, typeof(Btn_Play)));
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Null(GameObject.Find("bg"));

		Application.LoadLevel("Scene2a");
		bg = Music("bg");
		var exit = Make("BtnExit", null, null, Box, typeof(BtnExit));
		Host.Frame();
		Assert.False(bg.GetComponent<AudioSource>().isPlaying);
		Host.Click(exit);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Null(GameObject.Find("BtnExit"));
	}

	[Fact]
	public void J2_ReplayReloadsTheSameScene() {
		Application.LoadLevel("Scene4a");
		Make("PiecesPar");
		Host.Click(Make("Btn_Replay", null, null, Box, typeof(Btn_Replay)));
		Assert.Equal("Scene4a", Application.loadedLevelName);
		Assert.Null(GameObject.Find("PiecesPar"));
	}

	static GameObject[] Chooser() {
		Application.LoadLevel("Game");
		var back = Make("btn_Back", null, null, Box, typeof(SpriteRenderer));
		back.GetComponent<BoxCollider2D>().enabled = back.GetComponent<SpriteRenderer>().enabled = false;
		var rooms = Enumerable.Range(1, 5).Select(i => Make(i.ToString(), null, null, Box, typeof(SpriteRenderer), typeof(chooseRoom))).ToArray();
		Host.Frame();
		return rooms;
	}

	static string Open(GameObject[] rooms) => string.Concat(rooms.Where(r => Clickable(r) && Alpha(r) == 1).Select(r => r.name));

	[Fact]
	public void J3_ChooserOpensRoomsUpToCountAndLoadsTheChosenOne() {
		chooseRoom.count = 2;
		var rooms = Chooser();
		Assert.Equal("12", Open(rooms));
		Assert.Equal(0.5f, Alpha(rooms[2]));
		Assert.False(GameObject.Find("btn_Back").GetComponent<SpriteRenderer>().enabled);
		Host.Click(rooms[2]);
		Assert.Equal("Game", Application.loadedLevelName);
		Host.Click(rooms[1]);
		Assert.Equal("Scene2", Application.loadedLevelName);

		chooseRoom.count = 6;
		Chooser();
		var back = GameObject.Find("btn_Back");
		Assert.True(Clickable(back) && back.GetComponent<SpriteRenderer>().enabled);
	}

	static void FinishRoom(int n) {
		Application.LoadLevel("Scene" + n);
		var bg = Music("bg");
		var sound = Make("BackGroundSound", null, null, Audio);
		var next = Make("btn_Next", null, null, Box, typeof(BtnNext_newScene));
		Host.Frame();
		Assert.False(bg.GetComponent<AudioSource>().isPlaying);
		Host.Click(next);
		Assert.True(sound.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void J4_FinishingARoomUnlocksTheNextAndReplayNeverLowersIt() {
		chooseRoom.count = 3;
		FinishRoom(3);
		Assert.Equal("1234", Open(Chooser()));
		FinishRoom(1);
		Assert.Equal(4, chooseRoom.count);
	}

	[Fact]
	public void J5_NextGoesToTheRoomsMiniGameAndPausesTheMusic() {
		Application.LoadLevel("Scene3");
		var sound = Music("BackGroundSound");
		Host.Click(Make("btn_NextMini", null, null, Box, typeof(BtnNext_MiniGame)));
		Assert.Equal("Scene3a", Application.loadedLevelName);
		Assert.False(sound.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void J6_SoundButtonMutesAndTheNextSceneKeepsIt() {
		var button = Make("Btn_Sound", null, null, Box, typeof(SpriteRenderer), typeof(Btn_Sound));
		Host.Click(button);
		Assert.Equal((0f, 0.5f), (AudioListener.volume, Alpha(button)));
		Application.LoadLevel("Scene1");
		button = Make("Btn_Sound", null, null, Box, typeof(SpriteRenderer), typeof(Btn_Sound));
		AudioListener.volume = 1f;
		Host.Frame();
		Assert.Equal((0f, 0.5f), (AudioListener.volume, Alpha(button)));
		Host.Click(button);
		Assert.Equal((1f, 1f), (AudioListener.volume, Alpha(button)));
	}

	[Fact]
	public void J7_MusicLivesThroughLoadLevel() {
		Make("BG_Sound", null, null, Audio, typeof(BG_Sound));
		Make("Menu");
		Application.LoadLevel("Game");
		Host.Frame();
		Assert.NotNull(GameObject.Find("BG_Sound"));
		Assert.Null(GameObject.Find("Menu"));
	}

	[Fact]
	public void J8_LinksOpenTheirPages() {
		Host.Click(Make("like", null, null, Box, typeof(like)));
		Host.Click(Make("rate", null, null, Box, typeof(rate)));
		Host.Click(Make("more", null, null, Box, typeof(more)));
		Assert.Equal(2, Application.openedURLs.Count);
		Assert.Contains("facebook.com", Application.openedURLs[0]);
		Assert.Contains("play.google.com/store/apps/details", Application.openedURLs[1]);
		Host.Run(0.5f);
		Assert.Equal(GameObject.Find("more").GetComponent<more>().URL + "&device=UNITY_ANDROID", Application.openedURLs[2]);
	}

	[Fact]
	public void J9_CloseHidesTheAdPanel() {
		var www = Make("www");
		Host.Click(Make("close_ads", www, null, Box, typeof(close_ads)));
		Assert.False(www.activeSelf);
	}

	[Fact]
	public void J10_AnchorsSitAtTheCameraCornersLessTheirMargins() {
		var left = Make("left", null, null, typeof(marginTopLeft)).GetComponent<marginTopLeft>();
		var right = Make("right", null, null, typeof(marginTopRight)).GetComponent<marginTopRight>();
		left.marginLeft = 1f; left.marginTop = 0.5f;
		right.marginRight = 2f; right.marginTop = 1.5f;
		Host.Frame();
		Vector3 l = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 0)), r = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 0));
		Assert.Equal(new Vector3(l.x + 1f, l.y - 0.5f, 0), left.transform.position);
		Assert.Equal(new Vector3(r.x - 2f, r.y - 1.5f, 0), right.transform.position);
	}
}
