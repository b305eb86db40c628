// The engine's part: builds each scene's objects by name, as the engine loads them from the scene files.
// Each scene holds just the objects that the scripts look up or act on.
using UnityEngine;

public static class Scenes {
	// Clips are assets, shared by the scenes that use them.
	static readonly AudioClip menuBgm = new AudioClip { name = "MenuBGM" };
	static readonly AudioClip creditBgm = new AudioClip { name = "CreditBGM" };

	public static void Build (string scene) {
		switch (scene) {
			case "IntroScene":
				Intro();
				break;
			case "SelectChapter":
				SelectChapter();
				break;
			case "SelectStage":
				SelectStage();
				break;
			case "CreditScene":
				Credit();
				break;
			case "GameScene1":
			case "GameScene2":
			case "GameScene3":
			case "GameScene4":
				Game();
				break;
		}
	}

	static void Intro () {
		IntroManager m = MainCamera().AddComponent<IntroManager>();
		m.bgm = menuBgm;
		m.CsEffectS = Opening(false);
		m.CsEffectE = Closing();
		Button("Button_Start", 0f, 150f);
		Button("Button_Credit", 0f, 20f);
		Button("Button_GC", -200f, -300f);
		Button("Button_Sound", 0f, -300f);
		Button("Button_Exit", 200f, -300f);
		Mascot(0);
	}

	static void SelectChapter () {
		SelectChapterManager m = MainCamera().AddComponent<SelectChapterManager>();
		m.bgm = menuBgm;
		m.CsEffectS = Opening(false);
		m.CsEffectE = Closing();
		for (int i = 1; i <= 4; i++) {
			Button("Stage", i % 2 == 1 ? -120f : 120f, i <= 2 ? 150f : -50f).AddComponent<ChapterButton>().ChapterNum = i;
		}
		Button("Button_Back", -250f, 400f);
		Mascot(2);
	}

	static void SelectStage () {
		SelectStageManager m = MainCamera().AddComponent<SelectStageManager>();
		m.bgm = menuBgm;
		m.CsEffectS = Opening(false);
		m.CsEffectE = Closing();
		m.world = Button("Button_World", 0f, 300f, "Button_World1", "Button_World2", "Button_World3", "Button_World4");
		for (int i = 1; i <= 10; i++) {
			GameObject b = Button("Button_Stage", -240f + 120f * ((i - 1) % 5), 100f - 150f * ((i - 1) / 5));
			Sprite("Num1", b.transform, 0f, 0f);
			if (i >= 10) {
				Sprite("Num2", b.transform, 15f, 0f);
			}
			StageButton s = b.AddComponent<StageButton>();
			s.stageNum = i;
			s.stars = new GameObject[3];
			for (int k = 0; k < 3; k++) {
				s.stars[k] = Sprite("Star", b.transform, -30f + 30f * k, -40f);
				s.stars[k].SetActive(false);
			}
		}
		Button("Button_Back", -250f, 400f);
		Mascot(3);
	}

	static void Credit () {
		CreditManager m = MainCamera().AddComponent<CreditManager>();
		m.bgm = creditBgm;
		m.CsEffectS = Opening(false);
		m.CsEffectE = Closing();
		Button("Button_Back", -250f, 400f);
		Mascot(1);
	}

	// A game scene opens with its transition already on; it hands input to the Jumper.
	static void Game () {
		MainCamera();
		Opening(true);
		new GameObject("Jumper").AddComponent<Jumper>();
	}

	// The managers sit on the main camera.
	static GameObject MainCamera () {
		GameObject go = new GameObject("Main Camera");
		go.transform.position = new Vector3(0f, 0f, -10f);
		go.AddComponent<Camera>();
		return go;
	}

	// The opening transition: its piece T28 hands input back when it has shrunk away.
	static GameObject Opening (bool active) {
		GameObject go = new GameObject("CsEffectS");
		go.SetActive(active);
		Sprite("T28", go.transform, 0f, 0f).AddComponent<CSEffectS>();
		return go;
	}

	// The closing transition: its piece T1 changes the scene when it has grown over the screen.
	static GameObject Closing () {
		GameObject go = new GameObject("CsEffectE");
		go.SetActive(false);
		go.AddComponent<SceneManager>();
		GameObject piece = Sprite("T1", go.transform, 0f, 0f);
		piece.GetComponent<tk2dSprite>().scale = new Vector3(0f, 0f, 1f);
		piece.AddComponent<CSEffectE>();
		return go;
	}

	static void Mascot (int scene) {
		GameObject go = Sprite("Char_Intro", null, -150f, -150f, "Intro_Ch_Stop1", "Intro_Ch_Stop2", "Intro_Ch_Jump", "Intro_Ch_Down");
		Char_Intro mascot = go.AddComponent<Char_Intro>();
		mascot.Scene = scene;
		mascot.Effect = new GameObject[8];
		for (int i = 0; i < mascot.Effect.Length; i++) {
			mascot.Effect[i] = Sprite("Effect", null, 0f, 0f);
			mascot.Effect[i].SetActive(false);
		}
	}

	// A sprite whose collection holds the given names, or its own name.
	static GameObject Sprite (string name, Transform parent, float x, float y, params string[] sprites) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<tk2dSprite>().spriteNames.AddRange(sprites.Length > 0 ? sprites : new string[] { name });
		return go;
	}

	static GameObject Button (string name, float x, float y, params string[] sprites) {
		GameObject go = Sprite(name, null, x, y, sprites);
		go.AddComponent<CircleCollider2D>().radius = 50f;
		return go;
	}
}
