/*
 * Rolls the object along local x between -moveLimit and +moveLimit, turning it each frame, and
 * pauses waitTime frames at each end while it keeps turning. Loop counts frames and restarts at 0
 * at each end.
 */
using UnityEngine;

public class En_Ch1_1 : MonoBehaviour {

	private Transform mTransform;
	private Transform bTransform;
	public bool goRight;
	public float speedR;
	public float speedL;
	public float angle;
	public int waitTime;
	public int Loop;
	public float scaleRate;
	
	private float moveLimit;
	private bool wait;
	
	
	// Use this for initialization
	void Start () {
		mTransform = transform;
		bTransform = mTransform.parent.Find ("En_Ch1_1_Body").transform;

		bTransform.GetComponent<tk2dSprite> ().scale *= scaleRate;
		mTransform.GetComponent<tk2dSprite> ().scale *= scaleRate;
		bTransform.localPosition *= scaleRate;
		// Travel half-width grows with scaleRate, e.g. 2 gives ±350.
		moveLimit = 175f * scaleRate;
		speedR *= scaleRate;
		speedL *= scaleRate;
		this.GetComponent<CircleCollider2D>().radius *= scaleRate;

		// localRotation.z is a quaternion component, not degrees; a flipped parent reverses the
		// spin.
		if (Mathf.Abs (mTransform.parent.localRotation.z) >= 0.5f) {
			angle *= -1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Loop >= 0){
			if(!wait){
				if(goRight){
					mTransform.localPosition += new Vector3(speedR,0,0);
					mTransform.Rotate (0,0,-angle);
					
					if(mTransform.localPosition.x >= moveLimit){
						goRight = false;
						wait = true;
						Loop = 0;
					}
				}
				else{
					mTransform.localPosition -= new Vector3(speedL,0,0);
					mTransform.Rotate (0,0,angle);
					
					if(mTransform.localPosition.x <= -moveLimit){
						goRight = true;
						wait = true;
						Loop = 0;
					}
				}
			}
			else{
				
				// Keeps the spin of the leg just finished.
				if(goRight){
					mTransform.Rotate (0,0,angle);
				}
				else{
					mTransform.Rotate (0,0,-angle);
				}
				
				// Loop is already 1 here on the first paused frame, so waitTime must be at least
				// 1.
				if(Loop == waitTime){
					wait = false;
				}
			}
		}
		Loop++;
	}
}
