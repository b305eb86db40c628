/*
 * Moves one wing between x = -50 and 50, at speedR going right and speedL going left, pausing
 * waitR frames at the right end and waitL at the left. Loop is reset to 0 on each arrival and ends
 * the pause when it equals next.
 */
using UnityEngine;

public class En_Ch4_1_Half : MonoBehaviour {
	public GameObject wing;
	public float speedL;
	public float speedR;
	public bool isLeft;
	public int waitL;
	public int waitR;
	public int Loop;

	private bool isWait;
	private int next;

	// Use this for initialization
	void Start () {
		if(isLeft) {
			wing.transform.localPosition = new Vector3(-50, 0, -5);
		} else {
			wing.transform.localPosition = new Vector3(50, 0, -5);
		}
	}

	// Update is called once per frame
	void Update () {
		if(Loop >= 0) {	
			if(!isWait) {
				if(isLeft) {
					wing.transform.localPosition += new Vector3(speedR, 0, 0);

					if(wing.transform.localPosition.x >= 50) {
						wing.transform.localPosition = new Vector3(50, 0, -5);
						isLeft = false;
						isWait = true;
						next = waitR;
						Loop = 0;
					}
				} else {
					wing.transform.localPosition -= new Vector3(speedL, 0, 0);
					
					if(wing.transform.localPosition.x <= -50) {
						wing.transform.localPosition = new Vector3(-50, 0, -5);
						isLeft = true;
						isWait = true;
						next = waitL;
						Loop = 0;
					}
				}
			} else {
				// Loop reads 1 on the first waiting frame, so a wait of 20 resumes motion on the
				// 21st frame and a wait of 0 never matches.
				if(Loop == next) {
					isWait = false;
				}
			}
		}
		Loop += 1;
	}
}
