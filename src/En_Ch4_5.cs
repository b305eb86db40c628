/*
 * Opens and closes two circles vertically between y = ±28 and ±limitY, with a line sprite
 * stretched to match. While it rests open, it fires a pair of opposite missiles through the shared
 * MissileManager every LCT frames. Loop is reset on each arrival and ends the rest when it equals
 * next.
 */
using UnityEngine;

public class En_Ch4_5 : MonoBehaviour {
	private En_Ch4_MissileManager mm;
	private Transform mTransform;
	private tk2dSprite lineTKS;
	
	public GameObject circleT;
	public GameObject circleB;
	public GameObject line;
	public float speedOpen;
	public int waitTimeC;
	public int waitTimeO;
	public int limitY;
	public int LCT;	//LoopCountTerm
	public bool isOpen;
	public int Loop;
	public float mSpeedX;		//미사일 속도
	private float mSpeedY;
	
	private bool isWait;
	private int next;

	// Use this for initialization
	void Start () {
		mm = GameObject.Find("MissileManager").GetComponent<En_Ch4_MissileManager>();
		lineTKS = line.GetComponent<tk2dSprite>();
		mTransform = transform;
		
		// mSpeedY is never assigned elsewhere, so it is 0 here and the turn gives (s cos θ, -s sin
		// θ) for s = mSpeedX. Launching with -mSpeedY then fires along the emitter's own x axis,
		// e.g. straight up and down at 90 degrees.
		float degree = mTransform.rotation.eulerAngles.z;
		float vecX = mSpeedX;
		float vecY = mSpeedY;
		mSpeedX = vecX * Mathf.Cos(degree * Mathf.PI/180) + vecY * Mathf.Sin(degree * Mathf.PI/180);
		mSpeedY = vecX * -Mathf.Sin(degree * Mathf.PI/180) + vecY * Mathf.Cos(degree * Mathf.PI/180);
		
		if(isOpen) {
			circleT.transform.localPosition = new Vector3(0, limitY, -5);
			circleB.transform.localPosition = new Vector3(0, -limitY, -5);
		} else {
			circleT.transform.localPosition = new Vector3(0, 28, -5);
			circleB.transform.localPosition = new Vector3(0, -28, -5);	
		}
		// The line's y scale is 100 times the top circle's height, e.g. 2800 when closed at 28.
		lineTKS.scale = new Vector3(lineTKS.scale.x, 100 * circleT.transform.localPosition.y, 1);
	}
	
	// Update is called once per frame
	void Update () {
		if(Loop >= 0) {	
			if(!isWait) {
				if(isOpen) {
					circleB.transform.localPosition += new Vector3(0, speedOpen, 0);
					circleT.transform.localPosition -= new Vector3(0, speedOpen, 0);
					
					// Closing stops once the top circle is at or below 25, then snaps it to 28.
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
				lineTKS.scale = new Vector3(lineTKS.scale.x, 100 * circleT.transform.localPosition.y, 1);
			} else {
				if(Loop == next) {
					isWait = false;
				} else {
					// Volleys fall on Loop 1, LCT+1, 2·LCT+1 and so on, so LCT must be at least 2;
					// with 20, one fires on the first open waiting frame and every 20 frames
					// after.
					if(isOpen && Loop%LCT == 1) {
						mm.LaunchingMissile(new Vector3(mTransform.position.x, mTransform.position.y, -3), 350, mSpeedX, -mSpeedY);
						mm.LaunchingMissile(new Vector3(mTransform.position.x, mTransform.position.y, -3), 350, -mSpeedX, mSpeedY);
					}
				}
			}
		}
		Loop += 1;
	}
}
