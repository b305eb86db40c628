// Stand-in for the ad banner: there is no ad service here, so showing and hiding are only logged.
using UnityEngine;

public class AndroidAdMobBanner : MonoBehaviour {
	static AndroidAdMobBanner instance;

	// The one banner, made and shown on the first call and kept across scene loads.
	public static AndroidAdMobBanner GetInstance () {
		if (instance == null) {
			GameObject go = new GameObject("AndroidAdMobBanner");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<AndroidAdMobBanner>();
			Debug.Log("Ad banner shown");
		}
		return instance;
	}

	public void HideBanner () {
		Debug.Log("Ad banner hidden");
	}
}
