using UnityEngine;

/// <summary>
/// App-wide manager kept across scene loads: background music, the saved Sound setting and Game
/// Center.
/// </summary>
public class AppManager : MonoBehaviour {

	static AppManager instance;

	AudioSource audioSource;

	/// <summary>
	/// Made on the first call, on its own object with an AudioSource.
	/// </summary>
	public static AppManager GetInstance () {
		if (instance == null) {
			GameObject go = new GameObject("AppManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<AppManager>();
			instance.audioSource = go.AddComponent<AudioSource>();

			// StageButton locks every stage above the saved clear level, so a new save opens the
			// first stage of each chapter.
			for (int i = 1; i <= 4; i++) {
				if (!PlayerPrefs.HasKey("Ch" + i + "_ClearLevel")) {
					PlayerPrefs.SetInt("Ch" + i + "_ClearLevel", 1);
				}
			}
		}
		return instance;
	}

	public void PlayBGM (AudioClip clip) {
		// The same clip already playing goes on without a restart.
		if (audioSource.clip == clip && audioSource.isPlaying) {
			return;
		}
		// The clip is kept while sound is off, so turning sound on can start it.
		audioSource.clip = clip;
		audioSource.loop = true;
		// A missing key reads as 0, so off, as IntroManager reads it.
		if (PlayerPrefs.GetInt("Sound") == 1) {
			audioSource.Play();
		}
	}

	public void StopBGM () {
		audioSource.Stop();
	}

	public void ChangeSoundState () {
		// Full alpha marks sound as on, 0.3 alpha as off, as IntroManager.Start sets it.
		if (PlayerPrefs.GetInt("Sound") == 1) {
			PlayerPrefs.SetInt("Sound", 0);
			GameObject.Find("Button_Sound").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
			StopBGM();
		} else {
			PlayerPrefs.SetInt("Sound", 1);
			GameObject.Find("Button_Sound").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			PlayBGM(audioSource.clip);
		}
	}

	public void OnGCButtonClicked () {
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI();
		} else {
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					Social.ShowLeaderboardUI();
				}
			});
		}
	}
}
