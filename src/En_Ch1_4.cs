/*
 * Pulses the object between sSize and bSize, shrinking by sScale and growing by bScale per frame
 * and pausing waitTime frames at each size, while the prickles child spins every frame. Shrinking
 * to size 0 moves it and the prickles' children to layer 8 until the pause ends.
 */
using UnityEngine;

public class En_Ch1_4 : MonoBehaviour {

	private Transform mTransform;
	private Transform pTransform;
	public float bScale;
	public float sScale;
	public float sSize;
	public float bSize;
	public float angleSpeed;
	public int waitTime;
	public int Loop;
	public bool big;
	
	
	private bool wait;

	// Use this for initialization
	void Start () {
		mTransform = transform;
		pTransform = mTransform.Find ("En_Ch1_4_Prickles");

		if (big) {
			mTransform.localScale = new Vector3(bSize, bSize, 1);
		} else {
			mTransform.localScale = new Vector3(sSize, sSize, 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Loop >= 0){
			if(!wait){
				if(big){
					mTransform.localScale -= new Vector3(sScale, sScale, 0);
					
					if(mTransform.localScale.x <= sSize){
						
						if(sSize == 0){
							gameObject.layer = 8;

							foreach(Transform temp in pTransform){
								temp.gameObject.layer = 8;
							}
						}
						
						// Clamps the overshoot: from 1 with sScale 0.3 the steps reach -0.2, reset
						// to sSize.
						mTransform.localScale = new Vector3(sSize,sSize,mTransform.localScale.z);
						
						big = false;
						wait = true;
						Loop = 0;
					}
				}else{
					mTransform.localScale += new Vector3(bScale, bScale, 0);
					
					if(mTransform.localScale.x >= bSize){
						mTransform.localScale = new Vector3(bSize,bSize,mTransform.localScale.z);
						
						big = true;
						wait = true;
						Loop = 0;
					}
				}
			}
			else{
				if(Loop == waitTime){
					wait = false;

					// Only a pause begun at size 0 set layer 8, so only that one restores layer 0.
					if(gameObject.layer == 8){
						gameObject.layer = 0;
						
						foreach(Transform temp in pTransform){
							temp.gameObject.layer = 0;
						}
					}
				}
			}
		}
		
		pTransform.Rotate(0,0,angleSpeed);
		
		Loop++;
	}
}
