/*
 * Does the same rolling back-and-forth with pauses as En_Ch1_1, but along local y, with no
 * scaling, and with its own rotation deciding the spin sign.
 */
using UnityEngine;

public class En_Ch2_2 : MonoBehaviour {

	private Transform mTransform;
	public bool goRight;
	public float speedR;
	public float speedL;
	public float angle;
	public int waitTime;
	public int Loop;
	
	private float moveLimit;
	private bool wait;


	// Use this for initialization
	void Start () {
		mTransform = transform;

		// The starting y is the upper bound and its negative the lower, so starting at y 3 it
		// swings between 3 and -3.
		moveLimit = mTransform.localPosition.y;
		
		if (Mathf.Abs (transform.localRotation.z) >= 0.5f) {
			angle *= -1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// A negative Loop delays the first move.
		if(Loop >= 0){
			if(!wait){
				if(goRight){
					mTransform.localPosition += new Vector3(0,speedR,0);
					mTransform.Rotate (0,0,-angle);
					
					if(mTransform.localPosition.y >= moveLimit){
						goRight = false;
						wait = true;
						Loop = 0;
					}
				}
				else{
					mTransform.localPosition -= new Vector3(0,speedL,0);
					mTransform.Rotate (0,0,angle);
					
					if(mTransform.localPosition.y <= -moveLimit){
						goRight = true;
						wait = true;
						Loop = 0;
					}
				}
			}
			else{
				
				if(goRight){
					mTransform.Rotate (0,0,angle);
				}
				else{
					mTransform.Rotate (0,0,-angle);
				}
				
				if(Loop == waitTime){
					wait = false;
				}
			}
		}
		Loop++;
	}
}
