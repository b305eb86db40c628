using UnityEngine;

/// <summary>
/// Pulses alpha up 0.08 per frame to 0.7, then down 0.02 per frame to 0.2.
/// </summary>
public class En_Ch4_7_Effect : MonoBehaviour {
	private tk2dSprite tks;

	private bool plus;

	// Use this for initialization
	void Start () {
		tks = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(plus) {
			tks.color = new Color(1, 1, 1, tks.color.a + 0.08f);
			if(tks.color.a >= 0.7f) {
				plus = false;
			}
		} else {
			tks.color = new Color(1, 1, 1, tks.color.a - 0.02f);
			if(tks.color.a <= 0.2f) {
				plus = true;
			}
		}
	}
}
