// The start: does the engine's part. It loads IntroScene, then reads lines from standard input:
// "tap X Y" touches the screen point (X, Y), lifts it a frame later and runs 120 frames; "wait N"
// runs N frames. End of input or Application.Quit ends it.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main () {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		EngineHost.SceneBuilder = Show;
		EngineHost.Reset();
		EngineHost.Load("IntroScene");
		string line;
		while (!EngineHost.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 3 && words[0] == "tap") {
				EngineHost.Tap(float.Parse(words[1]), float.Parse(words[2]));
				EngineHost.Run(120);
			} else if (words.Length == 2 && words[0] == "wait") {
				EngineHost.Run(int.Parse(words[1]));
			} else if (words.Length > 0) {
				Console.WriteLine("Say \"tap X Y\" or \"wait N\".");
			}
		}
	}

	// Builds the scene, then prints its name and the name and screen point of each collider in it.
	static void Show (string scene) {
		Scenes.Build(scene);
		Console.WriteLine("Scene " + scene);
		foreach (CircleCollider2D c in UnityEngine.Object.FindObjectsOfType<CircleCollider2D>()) {
			Vector3 p = Camera.main.WorldToScreenPoint(c.transform.position);
			Console.WriteLine("  " + c.name + " " + p.x + " " + p.y);
		}
	}
}
