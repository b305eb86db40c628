/*
 * Spins the object about z in phases, where each phase turns by angles[i] every frame for
 * rotateLoop[i] frames and the phases repeat in order. bisymmetry mirrors every angle at Start,
 * and both arrays must be non-empty and of equal length.
 */
using UnityEngine;

public class En_Ch4_2 : MonoBehaviour {
	private Transform mTransform;
	
	public int[] rotateLoop;
	public float[] angles;
	public bool bisymmetry;
	public int Loop;
	
	private float angle;
	private int sizeArray;
	private int state;
	private int next;

	// Use this for initialization
	void Start () {
		if(bisymmetry) {
			for(int a=0; a<angles.Length; a++) {
				angles[a] *= -1;
			}
		}
		
		mTransform = transform;
		sizeArray = rotateLoop.Length - 1;
		state = 0;
		next = rotateLoop[0];
		angle = angles[0];
	}
	
	// Update is called once per frame
	void Update () {
		if(Loop > 0) {
			mTransform.Rotate(new Vector3(0, 0, angle));
			// e.g. rotateLoop {30} with angles {3} turns 90 degrees per phase, since Loop runs 1
			// to 30 before the reset.
			if(Loop == next) {
				Loop = 0;
				angle = getNextAngle(state);
				next = getNextLoop(state);
				state++;
				if(state > sizeArray) {
					state = 0;
				}
			}
		}
		Loop += 1;
	}
	
	private int getNextLoop(int _state) {
		if(_state == sizeArray) {
			return rotateLoop[0];
		} else {
			return rotateLoop[_state+1];
		}
	}
	
	private float getNextAngle(int _state) {
		if(_state == sizeArray) {
			return angles[0];
		} else {
			return angles[_state+1];
		}
	}
}
