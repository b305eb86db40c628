/*
 * Loads the scene chosen by destination when ChangeScene is called. The menu managers set
 * destination on their CsEffectE's SceneManager before activating it, and values outside the
 * switch load nothing.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {

	// 0 Game, 1 Stage Select, 2 Chapter Select, 3 Intro, 4 Credit

	public int destination;
	public void ChangeScene () {
		switch(destination) {
			case 0: 
				AndroidAdMobBanner.GetInstance().HideBanner();
				// The scene name is built from the saved chapter; for example, chapter 2 loads
				// GameScene2.
				Application.LoadLevel ("GameScene" + PlayerPrefs.GetInt("Selected_Chapter"));
				break;
			case 1: 
				Application.LoadLevel ("SelectStage");
				break;
			case 2: 
				Application.LoadLevel ("SelectChapter");
				break;
			case 3:
				Application.LoadLevel ("IntroScene");
				break;
			case 4:
				Application.LoadLevel ("CreditScene");
				break;
			// Quitting stops the music and saves prefs before every GameObject is destroyed and
			// unused assets are unloaded.
			case 100:
				AppManager.GetInstance().StopBGM();
				PlayerPrefs.Save();
				GameObject[] objects = GameObject.FindObjectsOfType<GameObject>();
				for (int i = 0; i < objects.Length; i++) {
					Destroy (objects[i]);
				}
				objects = null;
				Resources.UnloadUnusedAssets ();
				System.GC.Collect();
				Application.Quit();
				break;
		}
	}
}
