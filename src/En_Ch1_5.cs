/*
 * Slides the object along world x between startPoint and endPoint: a launch at launchSpeed, a
 * pause, a return at closeSpeed, another pause, repeating. A sprite with negative x scale mirrors
 * both points to negative x and reverses each direction.
 */
using UnityEngine;

public class En_Ch1_5 : MonoBehaviour {

	private Transform mTransform;
	public float launchSpeed;
	public float closeSpeed;
	public float startPoint;
	public float endPoint;
	public int waitTime;
	public int Loop;

	private bool inverse;
	private bool launch;
	private bool wait;

	// Use this for initialization
	void Start () {
		mTransform = transform;
		launch = true;
		// Start overrides only world x, placing the object at its start point before the first
		// launch.
		if (gameObject.GetComponent<tk2dSprite> ().scale.x < 0) {
						mTransform.position = new Vector3 (-startPoint, mTransform.position.y, mTransform.position.z);
						inverse = true;
				} else {
						mTransform.position = new Vector3 (startPoint, mTransform.position.y, mTransform.position.z);
						inverse = false;
				}
	}
	
	// Update is called once per frame
	void Update () {
		if (Loop >= 0) {
						if(!wait){
								if(launch){
										if(inverse){
												mTransform.position += new Vector3(launchSpeed, 0, 0);
												if(mTransform.position.x >= -endPoint){
														launch = false;
														wait = true;
														Loop = 0;
												}
										} else {
												// With startPoint 5, endPoint 2 and launchSpeed 0.5,
												// x reaches 2 after 6 frames and the launch ends.
												mTransform.position -= new Vector3(launchSpeed, 0, 0);
												if(mTransform.position.x <= endPoint){
														launch = false;
														wait = true;
														Loop = 0;
												}
										}
								} else {
										if(inverse){
												mTransform.position -= new Vector3(closeSpeed, 0, 0);
												if(mTransform.position.x <= -startPoint){
														launch = true;
														wait = true;
														Loop = 0;
												}
										} else {
												mTransform.position += new Vector3(closeSpeed, 0, 0);
												if(mTransform.position.x >= startPoint){
														launch = true;
														wait = true;
														Loop = 0;
												}
										}
								}
						} else {
								// Loop is 1 on the first paused frame, so the pause lasts waitTime
								// frames.
								if(Loop == waitTime){
										wait = false;
								}
						}
				}
		Loop++;
	}
}
