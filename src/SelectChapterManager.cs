/*
 * Runs the chapter select screen with the same touch-phase logic of press, drag-cancel and release
 * as the title menu. A press on an object named Stage darkens it. Releasing on that same object
 * saves its ChapterButton number as Selected_Chapter and sends CsEffectE to the stage select.
 * Button_Back returns to the intro. Both clear touchAble, so a second transition cannot start.
 */
using UnityEngine;

public class SelectChapterManager : MonoBehaviour {

	public GameObject CsEffectS;
	public GameObject CsEffectE;

	public AudioClip bgm;

	public bool touchAble;

	GameObject ClickedObject;
	RaycastHit2D hit;

	bool down;

	void Start () {
		AppManager.GetInstance().PlayBGM(bgm);
		CsEffectS.SetActive(true);
	}

	void Update () {
		CheckInput();
	}

	void CheckInput () {



		if (touchAble) {
			if (Input.touchCount > 0) {
				// Dragging off the pressed object cancels the press and restores its full color; a
				// later release does nothing because down is cleared.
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
						// Because the release hit must match ClickedObject, a press that slid onto
						// another collider does nothing.
						if (hit && ClickedObject == hit.collider.gameObject) {
							if (hit.collider.gameObject.name == "Stage") {
								ClickedObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
								// Selected_Chapter is read later by the stage select and by the
								// game scene name, so it must be set before the transition.
								PlayerPrefs.SetInt("Selected_Chapter", hit.collider.gameObject.GetComponent<ChapterButton>().ChapterNum);
								CsEffectE.SetActive(true);
								CsEffectE.GetComponent<SceneManager>().destination = 1;
								touchAble = false;
								
							} else if (hit.collider.gameObject.name == "Button_Back") {
								CsEffectE.SetActive(true);
								CsEffectE.GetComponent<SceneManager>().destination = 3;
								touchAble = false;
							}
						}
					}
				} else if (Input.GetTouch(0).phase == TouchPhase.Began) {
					hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if (hit) {
						ClickedObject = hit.collider.gameObject;
						down = true;
						if (hit.collider.gameObject.name == "Stage") {
							ClickedObject.GetComponent<tk2dSprite>().color = new Color (0.5f, 0.5f, 0.5f, 1f);
						}
					}
				}
			}
		}
	}
}
