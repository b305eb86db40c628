/*
 * Spins a star 2 degrees per frame until StartAnimation makes it rise 1 unit per frame and fade
 * out over about 60 frames. After that it stays still.
 */
using UnityEngine;

public class StarScript : MonoBehaviour {

	tk2dSprite tks;
	Transform mTransform;

	float alphaRate;
	float angle;
	bool endAni;
	bool isAni;


	void Start () {
		tks = GetComponent<tk2dSprite>();
		mTransform = transform;
		alphaRate = 1f / 60f;
		angle = 2f;
	}
	
	void Update () {
		if (isAni) {
			mTransform.position += new Vector3(0f, 1f, 0f);
			tks.color = new Color(1f, 1f, 1f, tks.color.a - alphaRate);
			if (tks.color.a <= 0f) {
				isAni = false;
				endAni = true;
			}
		} else if (!endAni) {
			mTransform.Rotate(0f, 0f, angle);
		}
	}

	public void StartAnimation () {
		gameObject.layer = 8;
		isAni = true;
	}

}
