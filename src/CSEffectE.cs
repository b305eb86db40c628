/*
 * Grows a tk2d sprite from its current scale toward 10000 while turning it 12 degrees a frame. It
 * then pins the sprite at that scale and, on the object named T1, asks the parent's SceneManager
 * to change scene.
 */
using UnityEngine;

public class CSEffectE : MonoBehaviour {
	private Transform mTransform;
	private tk2dSprite tks;
	private float rate;
	private float stand;
	private float degree;
	public int loop;
	
	// Use this for initialization
	void Start () {
		tks = this.GetComponent<tk2dSprite>();
		mTransform = transform;
		stand = 10000;
		// A thirtieth of the target, so a sprite starting at scale 0 reaches 10000 after 30 steps
		// of about 333.3.
		rate = stand/30;
		degree = -12;
	}
	
	// Update is called once per frame
	void Update () {
		if(loop > 0) {
			tks.scale = new Vector3(tks.scale.x + rate, tks.scale.y + rate, 1);
			mTransform.Rotate(0, 0, degree);
			if(tks.scale.x >= stand) {
				tks.scale = new Vector3(stand, stand, 1);
				degree = 0;
				if(gameObject.name == "T1") {
					gameObject.transform.parent.GetComponent<SceneManager>().ChangeScene();
				}
			}
		}
		loop += 10;
	}
}
