/*
 * Moves the object at a constant speedX while spinning it and adds a vertical swell once it passes
 * standX. It returns to startX and its starting height after passing limitX going right or -limitX
 * going left.
 */
using UnityEngine;

public class En_Ch4_8 : MonoBehaviour {
	private Transform mTransform;
	
	public float standX;
	public float limitX;
	public float startX;
	private float startY;
	public float speedX;
	public float speedY;
	public float accY;
	public int accL;
	private bool check;
	private bool start;
	private bool plus;
	
	private int Loop;

	// Use this for initialization
	void Start () {
		mTransform = transform;
		
		startY = mTransform.position.y;
		start = true;
		check = true;
		plus = true;
	}
	
	// Update is called once per frame
	void Update () {
		mTransform.position += new Vector3(speedX, speedY, 0);
		
		if(check) {
			if(speedX > 0) {
				if(mTransform.position.x >= standX) {
					check = false;
				}
			} else {
				if(mTransform.position.x <= standX) {
					check = false;
				}
			}
		} else {
			if(start) {
				// Loop starts the first phase at 0 and the second at 1, so speedY gains accY
				// accL+1 times and loses it accL times before being zeroed; e.g. accL 10 gives 11
				// gains and 10 losses.
				if(plus) {
					speedY += accY;
					if(Loop == accL) {
						plus = false;
						Loop = 0;
					}
				} else {
					speedY -= accY;
					if(Loop == accL) {
						start = false;
						plus = true;
						speedY = 0;
						Loop = 0;
					}
				}
				Loop++;
			}
		}
		
		if(speedX > 0) {
			mTransform.Rotate(0, 0, -3);
			if(mTransform.position.x > limitX) {
				mTransform.position = new Vector3(startX, startY, mTransform.position.z);
				start = true;
				check = true;
				plus = true;
				Loop = 0;
			}
		} else {
			mTransform.Rotate(0, 0, 3);
			if(mTransform.position.x < -limitX) {
				mTransform.position = new Vector3(startX, startY, mTransform.position.z);
				start = true;
				check = true;
				plus = true;
				Loop = 0;
			}
		}
	}
}
