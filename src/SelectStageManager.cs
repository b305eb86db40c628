/*
 * Runs the stage select screen. Start shows the world sprite for the saved chapter, then
 * CheckInput treats a Fire1 press and release over the same collider as a click. Button_Stage
 * starts the game and Button_Back returns to chapter select, and both clear touchAble.
 */
using UnityEngine;

public class SelectStageManager : MonoBehaviour {

	public GameObject world;


	public GameObject CsEffectS;
	public GameObject CsEffectE;

	public AudioClip bgm;

	public bool touchAble;

	GameObject ClickedObject;
	RaycastHit2D hit;

	bool down;

	void Start () {
		// For example, chapter 2 selects the sprite Button_World2.
		world.GetComponent<tk2dSprite>().SetSprite("Button_World" + PlayerPrefs.GetInt("Selected_Chapter"));
		AppManager.GetInstance().PlayBGM(bgm);
		CsEffectS.SetActive(true);
	}



	void Update () {
		CheckInput();
	}

	void CheckInput () {
		if (touchAble) {

			if (Input.GetButtonDown("Fire1")) {
				hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hit) {
					ClickedObject = hit.collider.gameObject;
					down = true;
				}
			} else if (Input.GetButtonUp("Fire1") && down) {
				down = false;
				hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hit && ClickedObject == hit.collider.gameObject) {
					if (hit.collider.gameObject.name == "Button_Stage") {
						// StageButton moves locked stages to layer 8, so clicks on those are
						// ignored.
						if (hit.collider.gameObject.layer != 8) {
							// Selected_Stage is saved before the transition that loads the game
							// scene.
							PlayerPrefs.SetInt("Selected_Stage", hit.collider.gameObject.GetComponent<StageButton>().stageNum);
							CsEffectE.SetActive(true);
							CsEffectE.GetComponent<SceneManager>().destination = 0;
							touchAble = false;
						}
						
					} else if (hit.collider.gameObject.name == "Button_Back") {
						CsEffectE.SetActive(true);
						CsEffectE.GetComponent<SceneManager>().destination = 2;
						touchAble = false;
					}
				}
			}
		}
	}

}
