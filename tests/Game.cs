using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scenes, or objects a test places, in the engine stand-in.
static class Game {
	public static StringWriter log;

	// A fresh engine on a new save file that holds the given settings.
	public static void Reset (params (string key, int value)[] saved) {
		string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		File.WriteAllLines(file, saved.Select(p => p.key + "=" + p.value));
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		Console.SetOut(log = new StringWriter());
		EngineHost.SceneBuilder = Scenes.Build;
		EngineHost.Reset();
	}

	// Loads a scene and runs past its opening transition.
	public static void Open (string scene, params (string key, int value)[] saved) {
		Reset(saved);
		EngineHost.Load(scene);
		EngineHost.Run(40);
	}

	public static GameObject Named (string name, int index = 0) {
		return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name == name).ElementAt(index);
	}

	public static Vector3 Screen (GameObject go) {
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	public static void Tap (string name, int index = 0) {
		Vector3 p = Screen(Named(name, index));
		EngineHost.Tap(p.x, p.y);
		EngineHost.Run(120);
	}

	// A press from one screen point to another, moving over empty space between if asked.
	public static void Press (Vector3 from, Vector3 to, bool moved) {
		EngineHost.Touch(TouchPhase.Began, from.x, from.y);
		EngineHost.Frame();
		if (moved) {
			EngineHost.Touch(TouchPhase.Moved, 620f, 20f);
			EngineHost.Frame();
		}
		EngineHost.Touch(TouchPhase.Ended, to.x, to.y);
		EngineHost.Run(60);
	}

	// An object with a sprite, placed as a scene places it.
	public static GameObject Put (string name, Transform parent = null, float x = 0f, float y = 0f) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<tk2dSprite>();
		return go;
	}

	public static tk2dSprite Sprite (this GameObject go) {
		return go.GetComponent<tk2dSprite>();
	}

	public static float Z (this GameObject go) {
		return go.transform.localRotation.eulerAngles.z;
	}
}
