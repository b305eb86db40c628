/*
 * Runs the credit screen: it starts the music and activates CsEffectS. A released click over
 * Button_Back activates CsEffectE with destination 3.
 */
using UnityEngine;

public class CreditManager : MonoBehaviour {

	public GameObject CsEffectS;
	public GameObject CsEffectE;

	public AudioClip bgm;

	public bool touchAble;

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
			if (Input.GetButtonDown("Fire1")) {
				down = true;
			} else if (Input.GetButtonUp("Fire1") && down) {
				down = false;
				hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hit) {
					if (hit.collider.gameObject.name == "Button_Back") {
						CsEffectE.SetActive(true);
						CsEffectE.GetComponent<SceneManager>().destination = 3;
					}
				}
			}
		}
	}
}
