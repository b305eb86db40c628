/*
 * Handles the title screen's touch menu. Awake creates the AdMob banner and AppManager instances
 * before Start plays the music, activates CsEffectS and tints Button_Sound. CheckInput follows the
 * first touch through its phases. Began records the hit object, Moved cancels if the finger leaves
 * it, and Ended acts on the button. Navigation buttons set a SceneManager destination on CsEffectE
 * and clear touchAble so no further input is taken.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour {

	public GameObject CsEffectS;
	public GameObject CsEffectE;

	public AudioClip bgm;

	GameObject ClickedObject;

	public bool touchAble;

	RaycastHit2D hit;

	int stars;
	bool down;


	void Awake () {
		AndroidAdMobBanner.GetInstance();
		AppManager.GetInstance();
	}

	void Start () {
		AppManager.GetInstance().PlayBGM(bgm);
		CsEffectS.SetActive(true);

		// A Sound value of 1 shows the button opaque; any other value, including 0 for a missing
		// key, shows it at 0.3 alpha.
		if (PlayerPrefs.GetInt("Sound") == 1) {
			GameObject.Find("Button_Sound").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		} else {
			GameObject.Find("Button_Sound").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
		}
	}

	void Update () {
		CheckInput();
	}

	void CheckInput () {
		if (touchAble) {
			if (Input.touchCount > 0) {
				// Leaving the pressed object, or dragging onto empty space, cancels the press and
				// restores its full color.
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
					if (down) {
						hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
						if (hit) {
							if (ClickedObject != hit.collider.gameObject) {
								down = false;
								ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
							}
						} else {
							down = false;
							ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
						}
					}
				} else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					if (down) {
						down = false;
						hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
						// Only a press that started on the same object, as the Moved check keeps it.
						if (hit && ClickedObject == hit.collider.gameObject) {
							string TargetName = hit.collider.gameObject.name;
							if (TargetName == "Button_Start") {
								ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
								CsEffectE.SetActive(true);
								CsEffectE.GetComponent<SceneManager>().destination = 2;
								touchAble = false;
							} else if (TargetName == "Button_Credit") {
								ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
								CsEffectE.SetActive(true);
								CsEffectE.GetComponent<SceneManager>().destination = 4;
								touchAble = false;
							} else if (TargetName == "Button_GC") {
								AppManager.GetInstance().OnGCButtonClicked();

							} else if (TargetName == "Button_Sound") {
								AppManager.GetInstance().ChangeSoundState();

							} else if (TargetName == "Button_Exit") {
								ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
								CsEffectE.SetActive(true);
								CsEffectE.GetComponent<SceneManager>().destination = 100;
								touchAble = false;
							}
						}
					}
				} else if (Input.GetTouch(0).phase == TouchPhase.Began) {
					// Any collider can become ClickedObject, but only the three navigation buttons
					// are darkened to 0.5.
					hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if (hit) {
						ClickedObject = hit.collider.gameObject;
						down = true;
						string TargetName = hit.collider.gameObject.name;
						if (TargetName == "Button_Start" || TargetName == "Button_Credit" || TargetName == "Button_Exit") {
							ClickedObject.GetComponent<tk2dSprite>().color = new Color (0.5f, 0.5f, 0.5f, 1f);
						}
					}
				}
			}
		}
	}


}
