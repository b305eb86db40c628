/*
 * Drives the menu scenes (intro, credits, chapter and stage choice) as a player would. Each test
 * starts a fresh engine on a new save file holding the given settings, taps or presses buttons at
 * their screen positions, and checks which scene is loaded, what was saved, how sprites look, the
 * AppManager's music source and the lines written to the captured log. Game.Open runs 40 frames
 * past the opening transition and Game.Tap runs 120 frames after each tap, so the frame counts
 * below start from those.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// Read again on every use rather than kept, because each test resets the engine and gets a new
	/// AppManager.
	/// </summary>
	static AudioSource Music {
		get { return AppManager.GetInstance().GetComponent<AudioSource>(); }
	}

	[Fact]
	public void IntroPlaysMusicBySavedSoundAndHandsInputBack () {
		// Saved Sound of 1 means music on and a fully opaque button; the second Open below has no
		// Sound key and expects music off with alpha 0.3, so a missing key acts as off.
		Game.Open("IntroScene", ("Sound", 1));
		Assert.True(Camera.main.GetComponent<IntroManager>().touchAble);
		Assert.Null(GameObject.Find("CsEffectS"));
		Assert.True(Music.isPlaying);
		Assert.Equal("MenuBGM", Music.clip.name);
		Assert.Equal(1f, Game.Named("Button_Sound").Sprite().color.a);
		// Single checks the banner line appears exactly once, not once per frame.
		Assert.Single(Regex.Matches(Game.log.ToString(), "Ad banner shown"));
		// The chapter screen's clip is the same one, so it goes on without a restart.
		Game.Tap("Button_Start");
		Assert.Equal("SelectChapter", Application.loadedLevelName);
		Assert.Single(Regex.Matches(Game.log.ToString(), "Music plays"));

		Game.Open("IntroScene");
		Assert.False(Music.isPlaying);
		Assert.Equal(0.3f, Game.Named("Button_Sound").Sprite().color.a);
	}

	[Fact]
	public void StartButtonClosesIntoChapterScreen () {
		// The scene is loaded without running any frames, so the opening transition is still under
		// way when the first tap comes.
		Game.Reset();
		EngineHost.Load("IntroScene");
		// Refused while the opening transition runs.
		Game.Tap("Button_Start");
		Assert.Equal("IntroScene", Application.loadedLevelName);
		// A press that starts on empty space, or on another button, is no tap on Start.
		Vector3 start = Game.Screen(Game.Named("Button_Start"));
		Game.Press(new Vector3(620f, 20f, 0f), start, true);
		Game.Press(Game.Screen(Game.Named("Button_GC")), start, false);
		// Neither press may throw; this checks the captured console output for any exception text.
		Assert.DoesNotContain("Exception", Game.log.ToString());
		Assert.Equal("IntroScene", Application.loadedLevelName);
		Game.Tap("Button_Start");
		Assert.Equal("SelectChapter", Application.loadedLevelName);
	}

	[Fact]
	public void CreditButtonOpensCreditsAndBackReturns () {
		Game.Open("IntroScene");
		Game.Tap("Button_Credit");
		Assert.Equal("CreditScene", Application.loadedLevelName);
		Game.Tap("Button_Back");
		Assert.Equal("IntroScene", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonFlipsSettingLookAndMusic () {
		Game.Open("IntroScene", ("Sound", 1));
		Game.Tap("Button_Sound");
		// PlayerPrefs here reads and writes the temporary file that Game.Reset pointed
		// PLAYERPREFS_FILE at.
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0.3f, Game.Named("Button_Sound").Sprite().color.a);
		Assert.False(Music.isPlaying);
		Game.Tap("Button_Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1f, Game.Named("Button_Sound").Sprite().color.a);
		Assert.True(Music.isPlaying);
		Assert.Equal("MenuBGM", Music.clip.name);
	}

	[Fact]
	public void GCButtonSignsInOnceAndShowsLeaderboard () {
		Game.Open("IntroScene");
		Game.Tap("Button_GC");
		// The second tap must reuse the sign-in: one "signed in" line but two leaderboard lines.
		Game.Tap("Button_GC");
		Assert.True(Social.localUser.authenticated);
		Assert.Single(Regex.Matches(Game.log.ToString(), "signed in"));
		Assert.Equal(2, Regex.Matches(Game.log.ToString(), "leaderboard shown").Count);
	}

	[Fact]
	public void ExitStopsMusicSavesDestroysEverythingAndQuits () {
		Game.Open("IntroScene");
		// No Sound is saved, so it starts off and this tap turns it on, to 1.
		Game.Tap("Button_Sound");
		// Kept before Exit, since afterwards no GameObject is left to reach it through AppManager.
		AudioSource music = Music;
		Game.Tap("Button_Exit");
		Assert.False(music.isPlaying);
		Assert.True(EngineHost.quit);
		Assert.Empty(Object.FindObjectsOfType<GameObject>());
		// The next start reads the setting back.
		EngineHost.Reset();
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void ChapterTapSavesChapterAndOpensStagesUnlessDraggedOff () {
		Game.Open("SelectChapter");
		// Index 2 is the third chapter, which is saved as 3 below.
		GameObject third = Game.Named("Stage", 2);
		Vector3 p = Game.Screen(third);
		// A press that starts on empty space, or on another chapter, is no tap on this one.
		Game.Press(new Vector3(620f, 20f, 0f), p, true);
		Game.Press(Game.Screen(Game.Named("Stage", 0)), p, false);
		Assert.DoesNotContain("Exception", Game.log.ToString());
		Assert.Equal("SelectChapter", Application.loadedLevelName);
		EngineHost.Touch(TouchPhase.Began, p.x, p.y);
		EngineHost.Frame();
		// While the finger is down on a chapter, its red channel drops to 0.5; dragging off and
		// releasing must restore 1 and open nothing.
		Assert.Equal(0.5f, third.Sprite().color.r);
		EngineHost.Touch(TouchPhase.Moved, 620f, 20f);
		EngineHost.Frame();
		EngineHost.Touch(TouchPhase.Ended, p.x, p.y);
		EngineHost.Run(60);
		Assert.Equal(1f, third.Sprite().color.r);
		Assert.Equal("SelectChapter", Application.loadedLevelName);

		Game.Tap("Stage", 2);
		Assert.Equal(3, PlayerPrefs.GetInt("Selected_Chapter"));
		Assert.Equal("SelectStage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("SelectChapter", "IntroScene")]
	[InlineData("SelectStage", "SelectChapter")]
	public void BackButtonReturns (string scene, string back) {
		Game.Open(scene);
		Game.Tap("Button_Back");
		Assert.Equal(back, Application.loadedLevelName);
	}

	[Fact]
	public void StageScreenShowsChapterLocksAndStars () {
		// With chapter 2 cleared to level 3, stages 1 to 3 (indices 0 to 2) are open on layer 0,
		// stage 4 is locked on layer 8 with its digit at alpha 0.3, and stage 2 shows two of its
		// three stars.
		Game.Open("SelectStage", ("Selected_Chapter", 2), ("Ch2_ClearLevel", 3), ("C2S2_Star", 2));
		tk2dSprite world = Game.Named("Button_World").Sprite();
		Assert.Equal("Button_World2", world.spriteNames[world.spriteId]);
		GameObject second = Game.Named("Button_Stage", 1);
		Assert.Equal(new[] { true, true, false }, second.GetComponent<StageButton>().stars.Select(s => s.activeInHierarchy));
		Assert.Equal(0, Game.Named("Button_Stage", 2).layer);
		GameObject fourth = Game.Named("Button_Stage", 3);
		Assert.Equal(8, fourth.layer);
		Assert.Equal(0.3f, fourth.transform.FindChild("Num1").gameObject.Sprite().color.a);
		Assert.Equal(0.3f, Game.Named("Button_Stage", 9).transform.FindChild("Num2").gameObject.Sprite().color.a);

		// Tapping a locked stage neither loads a scene nor saves a stage.
		Game.Tap("Button_Stage", 3);
		Assert.Equal("SelectStage", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("Selected_Stage"));
	}

	[Fact]
	public void NewSaveOpensStageOneThatLoadsGameSceneWithInputForJumper () {
		// A new save opens only stage 1; its scene name is GameScene followed by the chapter, here
		// GameScene3.
		Game.Open("SelectStage", ("Selected_Chapter", 3));
		Assert.Equal(0, Game.Named("Button_Stage", 0).layer);
		Assert.Equal(8, Game.Named("Button_Stage", 1).layer);
		Game.Tap("Button_Stage", 0);
		Assert.Equal(1, PlayerPrefs.GetInt("Selected_Stage"));
		Assert.Contains("Ad banner hidden", Game.log.ToString());
		Assert.Equal("GameScene3", Application.loadedLevelName);
		Assert.True(GameObject.Find("Jumper").GetComponent<Jumper>().touchAble);
	}

	[Fact]
	public void MascotBlinksInIntroThenLeavesOrHopsElsewhere () {
		Game.Open("IntroScene");
		GameObject mascot = Game.Named("Char_Intro");
		bool closed = false;
		// Waits up to 420 frames for the eyes to close (sprite 1) and open again (sprite 0).
		for (int i = 0; i < 420 && !(closed && mascot.Sprite().spriteId == 0); i++) {
			EngineHost.Frame();
			closed |= mascot.Sprite().spriteId == 1;
		}
		Assert.True(closed);
		Assert.Equal(0, mascot.Sprite().spriteId);
		Assert.Equal(-150f, mascot.transform.position.y);

		// Credits and chapters: at frame 360 it jumps and flies off with a trail, spinning in the credits.
		foreach (string scene in new[] { "CreditScene", "SelectChapter" }) {
			Game.Open(scene);
			mascot = Game.Named("Char_Intro");
			// 40 frames from Open plus 330 puts it past frame 360, in the jump with sprite 2; y is
			// checked to two decimals.
			EngineHost.Run(330);
			Assert.Equal(2, mascot.Sprite().spriteId);
			Assert.Equal(scene == "CreditScene" ? -50f : 0f, mascot.transform.position.y, 2);
			Assert.Equal(scene == "CreditScene", mascot.Z() != 0f);
			Assert.NotNull(GameObject.Find("Effect"));
			EngineHost.Run(200);
			Assert.InRange(mascot.transform.position.y, 800f, 820f);
		}

		// Stages: hops under gravity, falling after about 38 frames.
		Game.Open("SelectStage");
		mascot = Game.Named("Char_Intro");
		// After 365 frames it is hopping (sprite 2), 40 later falling (sprite 3), then hopping
		// again.
		EngineHost.Run(325);
		Assert.Equal(2, mascot.Sprite().spriteId);
		EngineHost.Run(40);
		Assert.Equal(3, mascot.Sprite().spriteId);
		EngineHost.Run(20);
		Assert.Equal(2, mascot.Sprite().spriteId);
	}
}
