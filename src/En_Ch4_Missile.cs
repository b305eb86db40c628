using UnityEngine;

/// <summary>
/// A pooled missile. It hides itself on Start and is reused through LaunchingMissile.
/// </summary>
public class En_Ch4_Missile : MonoBehaviour {
	private Transform mTransform;
	private int limitX;
	public float speedX;
	public float speedY;

	// Use this for initialization
	void Start () {
		mTransform = transform;
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		mTransform.position += new Vector3(speedX, speedY, 0);
		
		// Only x is tested. A missile with speedX 0 is compared against -limitX.
		if(speedX > 0) {
			if(mTransform.position.x >= limitX) {
				gameObject.SetActive(false);
			}
		} else {
			if(mTransform.position.x <= -limitX) {
				gameObject.SetActive(false);
			}
		}
	}
	
	public void LaunchingMissile(Vector3 misVec, int _limitX, float _speedX, float _speedY) {
		gameObject.SetActive(true);
		mTransform.position = misVec;
		limitX = _limitX;
		speedX = _speedX;
		speedY = _speedY;
	}
}
