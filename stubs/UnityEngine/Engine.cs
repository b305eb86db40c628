// Stand-in for the Unity engine's services: the frame loop, scenes, input, physics, camera, saved settings,
// sound and Game Center. EngineHost is the stand-in's own: the host runs the frames through it.
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	// The stand-in's own: what only the host needs.
	public static class EngineHost {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string pendingLevel;

		// Builds the named scene's objects, as the engine loads a scene file.
		public static System.Action<string> SceneBuilder;

		// Set by Application.Quit.
		public static bool quit;

		// Clears every object and all state, and reads the saved settings back.
		public static void Reset () {
			foreach (GameObject go in objects.ToArray()) {
				go.DestroyNow();
			}
			destroyQueue.Clear();
			pendingLevel = null;
			quit = false;
			Application.loadedLevelName = "";
			Input.touchCount = 0;
			PlayerPrefs.Load();
			Social.localUser = new LocalUser();
		}

		// Takes an object out of the scene, as a prefab asset that Instantiate copies.
		public static GameObject Asset (GameObject go) {
			foreach (Transform child in go.transform) {
				Asset(child.gameObject);
			}
			objects.Remove(go);
			return go;
		}

		public static void Touch (TouchPhase phase, float x, float y) {
			Input.touchCount = 1;
			Input.touch = new Touch(phase, new Vector2(x, y));
			Input.mousePosition = new Vector3(x, y, 0f);
		}

		// Touches a screen point and lifts it a frame later.
		public static void Tap (float x, float y) {
			Touch(TouchPhase.Began, x, y);
			Frame();
			Touch(TouchPhase.Ended, x, y);
			Frame();
		}

		public static void Run (int frames) {
			for (int i = 0; i < frames && !quit; i++) {
				Frame();
			}
		}

		public static void Frame () {
			// Start before each script's first Update, also for scripts that another Start made active.
			bool again = true;
			while (again) {
				again = false;
				foreach (MonoBehaviour mb in Behaviours()) {
					if (!mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy) {
						mb.started = true;
						mb.Call("Start");
						again = true;
					}
				}
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy) {
					mb.Call("Update");
				}
			}
			// A touch lasts the frame it was fed for.
			Input.touchCount = 0;
			foreach (Object o in destroyQueue.ToArray()) {
				o.DestroyNow();
			}
			destroyQueue.Clear();
			if (pendingLevel != null) {
				string name = pendingLevel;
				pendingLevel = null;
				Load(name);
			}
		}

		// The old scene's objects go, but those kept by DontDestroyOnLoad; then the named scene is built.
		public static void Load (string name) {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null && !go.keep) {
					go.DestroyNow();
				}
			}
			Application.loadedLevelName = name;
			if (SceneBuilder != null) {
				SceneBuilder(name);
			}
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) {
						all.Add((MonoBehaviour)c);
					}
				}
			}
			return all;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name) {
			EngineHost.pendingLevel = name;
		}

		public static void Quit () {
			Debug.Log("Application quit");
			EngineHost.quit = true;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class Resources {
		public static void UnloadUnusedAssets () {
		}
	}

	// Kept in memory, written to a file on Save; PLAYERPREFS_FILE names the file.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		static string FilePath {
			get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		internal static void Load () {
			values.Clear();
			if (File.Exists(FilePath)) {
				foreach (string line in File.ReadAllLines(FilePath)) {
					string[] pair = line.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey(key);
		}

		public static void Save () {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(FilePath, lines);
		}
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended
	}

	public struct Touch {
		public TouchPhase phase { get; private set; }
		public Vector2 position { get; private set; }

		internal Touch (TouchPhase phase, Vector2 position) {
			this.phase = phase;
			this.position = position;
		}
	}

	// One touch, fed by the host; it also drives the mouse position and Fire1, as on a phone.
	public static class Input {
		internal static Touch touch;

		public static int touchCount { get; internal set; }
		public static Vector3 mousePosition { get; internal set; }

		public static Touch GetTouch (int index) {
			return touch;
		}

		public static bool GetButtonDown (string buttonName) {
			return buttonName == "Fire1" && touchCount > 0 && touch.phase == TouchPhase.Began;
		}

		public static bool GetButtonUp (string buttonName) {
			return buttonName == "Fire1" && touchCount > 0 && touch.phase == TouchPhase.Ended;
		}
	}

	public static class Screen {
		public const int width = 640;
		public const int height = 960;
	}

	// One world unit a pixel, the screen's centre at the camera.
	public class Camera : Behaviour {
		const float HalfWidth = Screen.width / 2f;
		const float HalfHeight = Screen.height / 2f;

		public static Camera main {
			get {
				Camera[] cameras = FindObjectsOfType<Camera>();
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			return transform.position + new Vector3(p.x - HalfWidth, p.y - HalfHeight, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(p.x - c.x + HalfWidth, p.y - c.y + HalfHeight, p.z - c.z);
		}
	}

	public class Collider2D : Behaviour {
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }

		public static implicit operator bool (RaycastHit2D hit) {
			return hit.collider != null;
		}
	}

	public static class Physics2D {
		// Only a zero direction is looked at: the collider on an active object that holds the point.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (CircleCollider2D c in Object.FindObjectsOfType<CircleCollider2D>()) {
				Vector3 centre = c.transform.position;
				Vector3 s = c.transform.lossyScale;
				float r = c.radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y));
				float dx = origin.x - centre.x;
				float dy = origin.y - centre.y;
				if (dx * dx + dy * dy <= r * r) {
					hit.collider = c;
					break;
				}
			}
			return hit;
		}
	}

	public class AudioClip : Object {
	}

	// There is no sound device here: each Play and Stop is logged with the clip's name.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Debug.Log("Music plays " + (clip ? clip.name : "nothing") + (loop ? ", looped" : ""));
		}

		public void Stop () {
			isPlaying = false;
			Debug.Log("Music stops " + (clip ? clip.name : "nothing"));
		}
	}

	// A plain sign-in stand-in: sign-in succeeds, and the leaderboard is only logged.
	public static class Social {
		public static ILocalUser localUser { get; internal set; } = new LocalUser();

		public static void ShowLeaderboardUI () {
			Debug.Log("Game Center leaderboard shown");
		}
	}

	class LocalUser : ILocalUser {
		public bool authenticated { get; private set; }

		public void Authenticate (System.Action<bool> callback) {
			authenticated = true;
			Debug.Log("Game Center: local user signed in");
			callback(true);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (System.Action<bool> callback);
	}
}
