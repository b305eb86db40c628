using UnityEngine;

/// <summary>
/// A pooled missile. It hides itself on Start and is reused through LaunchingMissile.
/// </summary>
public class En_Ch4_Missile : MonoBehaviour {
	private Transform mTransform;
	private Camera mCamera;
	private int limitX;
	public float speedX;
	public float speedY;

	// Use this for initialization
	void Start () {
		mTransform = transform;
		mCamera = Camera.main;
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		mTransform.position += new Vector3(speedX, speedY, 0);
		
		// x is tested against limitX; a missile with speedX 0 is compared against -limitX.
		if(speedX > 0) {
			if(mTransform.position.x >= limitX) {
				gameObject.SetActive(false);
			}
		} else {
			if(mTransform.position.x <= -limitX) {
				gameObject.SetActive(false);
			}
		}
		// One fired along y from a turned emitter hides once it leaves the top or bottom of the screen.
		float screenY = mCamera.WorldToScreenPoint(mTransform.position).y;
		if((speedY > 0 && screenY > Screen.height) || (speedY < 0 && screenY < 0)) {
			gameObject.SetActive(false);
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
