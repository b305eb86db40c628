/*
 * Spins the object by a per-frame angle taken in turn from angles, holding each for a frame count
 * from rotateLoop and wrapping to the first entry after the last.
 */
using UnityEngine;

public class En_Ch1_3 : MonoBehaviour {

	private Transform mTransform;
	public int[] rotateLoop;
	public float[] angles;
	public int Loop;
	public float scaleRate;
	
	private float angle;
	private int sizeArray;
	private int state;
	private int next;
	
	
	// Use this for initialization
	void Start () {
		mTransform = transform;
		
		// Last valid index; angles must have at least as many entries as rotateLoop.
		sizeArray = rotateLoop.Length - 1;
		
		state = 0;
		next = rotateLoop[0];
		angle = angles[0];

		foreach (Transform temp in mTransform) {
			temp.GetComponent<tk2dSprite>().scale *= scaleRate;
			temp.localPosition *= scaleRate;

			if(temp.name == "En_Ch1_3_Head"){
				// Only the head's collider is resized.
				temp.gameObject.GetComponent<CircleCollider2D>().radius *= scaleRate;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Loop >= 0){
			mTransform.Rotate (new Vector3(0,0,angle));
			
			if(Loop == next){
				Loop = 0;
				// Loads the entry after state, so entry 0 set in Start is followed by entry 1.
				angle = getNextAngle(state);
				next = getNextLoop (state);
				
				state++;
				if(state > sizeArray){
					state = 0;
				}
			}
		}
		Loop++;
	}
	
	private int getNextLoop(int _state){
		if (_state == sizeArray) {
						return rotateLoop [0];
				} else {
						return rotateLoop [_state + 1];
				}
	}
	
	private float getNextAngle(int _state){
		if (_state == sizeArray) {
			return angles [0];
		} else {
			return angles [_state + 1];
		}
	}
}
