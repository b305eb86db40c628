using UnityEngine;

public class En_Ch4_2_Rot : MonoBehaviour {
	private Transform mTransform;

	// Use this for initialization
	void Start () {
		mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed 3 degrees per frame, so the spin rate follows the frame rate.
		mTransform.Rotate(new Vector3(0, 0, 3f));
	}
}
