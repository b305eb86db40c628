/*
 * Shows a stage button as locked or displays its earned stars, based on the saved clear level of
 * the selected chapter.
 */
using UnityEngine;

public class StageButton : MonoBehaviour {
	Transform mTransform;
	public int stageNum;

	public GameObject[] stars;

	void Start () {
		mTransform = transform;

		// Stages above the chapter's ClearLevel are locked: their digits fade to 0.3 alpha, and
		// layer 8 makes SelectStageManager ignore them.
		if (stageNum > PlayerPrefs.GetInt("Ch" + PlayerPrefs.GetInt("Selected_Chapter") + "_ClearLevel")) {
			if (stageNum < 10) {
				mTransform.FindChild("Num1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
			} else {
				mTransform.FindChild("Num1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
				mTransform.FindChild("Num2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
			}
			gameObject.layer = 8;
		} else {
			// The saved star count activates that many stars; for example, 2 shows stars[0] and
			// stars[1].
			int starnum = PlayerPrefs.GetInt("C" + PlayerPrefs.GetInt ("Selected_Chapter") + "S" + stageNum + "_Star");
			for (int i = 0; i < starnum; i++) {
				stars[i].SetActive(true);
			}
		}
	}

}
