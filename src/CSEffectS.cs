/*
 * Shrinks a tk2d sprite to nothing over 30 active frames while turning it 12 degrees a frame, then
 * hides it. The object named T28 also hands touch input back to the manager used by the loaded
 * scene and hides its parent.
 */
using UnityEngine;

public class CSEffectS : MonoBehaviour {
	private Transform mTransform;
	private tk2dSprite tks;
	private float rate;
	private float degree;
	public int loop;
	
	// Use this for initialization
	void Start () {
		tks = this.GetComponent<tk2dSprite>();
		mTransform = transform;
		// The step is a thirtieth of the scale at Start, e.g. scale 1.5 loses 0.05 a frame.
		rate = tks.scale.x/30;
		degree = 12;
	}
	
	// Update is called once per frame
	void Update () {
		if(loop > 0) {
			tks.scale = new Vector3(tks.scale.x - rate, tks.scale.y - rate, 1);
			mTransform.Rotate(0, 0, degree);
			// Float steps can leave a small negative value, so the scale is clamped to zero here.
			if(tks.scale.x <= 0) {
				tks.scale = new Vector3(0, 0, 0);
				degree = 0;
				gameObject.SetActive(false);
			
				if(gameObject.name == "T28") {
					if(Application.loadedLevelName == "IntroScene") {
						Camera.main.GetComponent<IntroManager>().touchAble = true;
						gameObject.transform.parent.transform.gameObject.SetActive(false);
					}
					else if(Application.loadedLevelName == "SelectChapter") {
						Camera.main.GetComponent<SelectChapterManager>().touchAble = true;
						gameObject.transform.parent.transform.gameObject.SetActive(false);
					}
					else if(Application.loadedLevelName == "SelectStage") {
						Camera.main.GetComponent<SelectStageManager>().touchAble = true;
						gameObject.transform.parent.transform.gameObject.SetActive(false);
					}
					else if(Application.loadedLevelName == "CreditScene") {
						Camera.main.GetComponent<CreditManager>().touchAble = true;
						gameObject.transform.parent.transform.gameObject.SetActive(false);
					}
					else {
						// Scenes not named above look up the Jumper object instead of a component
						// on the main camera.
						GameObject.Find("Jumper").GetComponent<Jumper>().touchAble = true;
						gameObject.transform.parent.transform.gameObject.SetActive(false);
					}
				}
			}
		}
		loop += 10;
	}
}
