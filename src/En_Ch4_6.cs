/*
 * Opens and closes two circles vertically between y = ±28 and ±limitY, pausing waitTimeO frames
 * open and waitTimeC closed, and stretches two line sprites to follow the top circle. Loop is
 * reset to 0 on each arrival and compared with next during the pause, so waits must be at least 1.
 */
using UnityEngine;

public class En_Ch4_6 : MonoBehaviour {
	private tk2dSprite lineTKSA;
	private tk2dSprite lineTKSB;
	
	public GameObject circleT;
	public GameObject circleB;
	public GameObject lineA;
	public GameObject lineB;
	public float speedOpen;
	public int waitTimeC;
	public int waitTimeO;
	public int limitY;
	public bool isOpen;
	public int Loop;
	
	private bool isWait;
	private int next;

	// Use this for initialization
	void Start () {
		lineTKSA = lineA.GetComponent<tk2dSprite>();
		lineTKSB = lineB.GetComponent<tk2dSprite>();

		// The start pose follows isOpen, so the first move goes the other way.
		if(isOpen) {
			circleT.transform.localPosition = new Vector3(0, limitY, -5);
			circleB.transform.localPosition = new Vector3(0, -limitY, -5);
		} else {
			circleT.transform.localPosition = new Vector3(0, 28, -5);
			circleB.transform.localPosition = new Vector3(0, -28, -5);	
		}
		// Both lines take a y scale of 100 times the top circle's height, e.g. 2800 closed at 28
		// or 15000 open with limitY 150.
		lineTKSA.scale = new Vector3(lineTKSA.scale.x, 100 * circleT.transform.localPosition.y, 1);
		lineTKSB.scale = new Vector3(lineTKSB.scale.x, 100 * circleT.transform.localPosition.y, 1);
	}
	
	// Update is called once per frame
	void Update () {
		if(Loop >= 0) {	
			if(!isWait) {
				if(isOpen) {
					circleB.transform.localPosition += new Vector3(0, speedOpen, 0);
					circleT.transform.localPosition -= new Vector3(0, speedOpen, 0);
					
					// The bottom circle is not tested; it moves by the same step and is snapped
					// with the top one.
					if(circleT.transform.localPosition.y <= 25) {
						circleT.transform.localPosition = new Vector3(0, 28, -5);
						circleB.transform.localPosition = new Vector3(0, -28, -5);
						next = waitTimeC;
						isOpen = false;
						isWait = true;
						Loop = 0;
 					}
				} else {
					circleB.transform.localPosition -= new Vector3(0, speedOpen, 0);
					circleT.transform.localPosition += new Vector3(0, speedOpen, 0);
					
					if(circleT.transform.localPosition.y >= limitY) {
						circleT.transform.localPosition = new Vector3(0, limitY, -5);
						circleB.transform.localPosition = new Vector3(0, -limitY, -5);
						next = waitTimeO;
						isOpen = true;
						isWait = true;
						Loop = 0;
					}
				}
				lineTKSA.scale = new Vector3(lineTKSA.scale.x, 100 * circleT.transform.localPosition.y, 1);
				lineTKSB.scale = new Vector3(lineTKSB.scale.x, 100 * circleT.transform.localPosition.y, 1);
			} else {
				if(Loop == next) {
					isWait = false;
				}
			}
		}
		Loop += 1;
	}
}
