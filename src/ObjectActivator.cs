/*
 * Over two frames, finds and activates objects named Phase1, Phase2 and onward, then deactivates
 * those from Phase3 on and removes itself.
 */
using UnityEngine;

public class ObjectActivator : MonoBehaviour {
	public GameObject[] phase;

	bool set;

	void Update () {
		if (!set) {
			for (int i = 0; i < phase.Length; i++) {
				phase[i] = GameObject.Find("Phase" + (i + 1));
				phase[i].SetActive(true);
				set = true;
			}
			
		} else {
			for (int i = 2; i < phase.Length; i ++) {
				phase[i].SetActive(false);
			}

			Destroy(GetComponent<ObjectActivator>());
		}
	}

}
