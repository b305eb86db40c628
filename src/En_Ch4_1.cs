/*
 * Slides two mirrored wings between x = ±150 (open) and ±50 (closed), pausing at each end for a
 * set number of frames. Loop counts frames, is reset to 0 on each arrival and is compared with
 * next during the pause. A negative starting Loop delays the first move.
 */
using UnityEngine;

public class En_Ch4_1 : MonoBehaviour {
	public GameObject wingL;
	public GameObject wingR;
	public float speedOpen;
	public float speedClose;
	public bool isOpen;
	public int waitOpen;
	public int waitClose;
	public int Loop;

	private bool isWait;
	private int next;

	// Use this for initialization
	void Start () {
		if(isOpen) {
			wingL.transform.localPosition = new Vector3(-150, 0, -5);
			wingR.transform.localPosition = new Vector3(150, 0, -5);
		} else {
			wingL.transform.localPosition = new Vector3(-50, 0, -5);
			wingR.transform.localPosition = new Vector3(50, 0, -5);
		}
	}

	// Update is called once per frame
	void Update () {
		if(Loop >= 0) {	
			if(!isWait) {
				if(isOpen) {
					wingL.transform.localPosition += new Vector3(speedClose, 0, 0);
					wingR.transform.localPosition -= new Vector3(speedClose, 0, 0);
					
					// Only the left wing is tested; the right one mirrors it and is snapped with
					// it.
					if(wingL.transform.localPosition.x >= -50) {
						wingL.transform.localPosition = new Vector3(-50, 0, -5);
						wingR.transform.localPosition = new Vector3(50, 0, -5);
						next = waitClose;
						isOpen = false;
						isWait = true;
						Loop = 0;
					}
				} else {
					wingL.transform.localPosition -= new Vector3(speedOpen, 0, 0);
					wingR.transform.localPosition += new Vector3(speedOpen, 0, 0);
					
					if(wingL.transform.localPosition.x <= -150) {
						wingL.transform.localPosition = new Vector3(-150, 0, -5);
						wingR.transform.localPosition = new Vector3(150, 0, -5);
						next = waitOpen;
						isWait = true;
						isOpen = true;
						Loop = 0;
					}
				}
			} else {
				// Loop already reads 1 on the first waiting frame, so waits must be at least 1;
				// e.g. waitClose 30 ends the pause on the 30th frame after the wings close.
				if(Loop == next) {
					isWait = false;
				}
			}
		}
		Loop += 1;
	}
}
