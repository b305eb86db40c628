/*
 * Bounces the object with per-frame gravity and reverses horizontal speed and spin outside ±limit.
 * While Loop is negative, all motion is skipped until the counter climbs to zero.
 */
using UnityEngine;

public class En_Ch2_3 : MonoBehaviour {
	
	private Transform mTransform;
	
	public float speedBound;  //튕기는 속도
	public float speedGrav; //중력, y축 감소 수치
	public float speedX;
	public float speedY;
	
	public float angle;
	public int limit;
	
	public int Loop;
	
	// Use this for initialization
	void Start () 
	{
		mTransform = transform;
	}
	
	void Update ()
	{
		if (Loop >= 0)
		{
			speedY -= speedGrav;
			
			// Below local y 30 the vertical speed is replaced rather than reflected, so every
			// bounce launches with the same speedBound.
			if (mTransform.localPosition.y < 30) speedY = speedBound;
			if (mTransform.localPosition.x < -limit || mTransform.localPosition.x > limit)
			{
				speedX *= -1;
				angle *= -1;

			}
			mTransform.localPosition += new Vector3(speedX, speedY, 0);
			mTransform.Rotate(0, 0, angle);
		}
		Loop ++;
	}
}
