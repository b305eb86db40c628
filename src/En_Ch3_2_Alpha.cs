/*
 * Combines a sideways cosine-bobbing patrol, which wraps to startX or turns at ±limitX, with an
 * alpha cycle between 0.2 and 1 that pauses waitTime frames at each end. The layer becomes 0 once
 * rising alpha reaches 0.4 and becomes 8 once falling alpha drops to 0.4.
 */
using UnityEngine;

public class En_Ch3_2_Alpha : MonoBehaviour {
	
	private tk2dSprite tks;
	private Transform mTransform;
	public float cosVal;
	public float speedCos;
	public float speedY;
	public float speedX;
	public float limitX;
	public float startX;
	public bool isReset;
	public int Loop;
	
	public float alphaSpeed;
	public int waitTime;
	private bool isWait;
	private bool plus;
	private int next;
	
	
	void Start ()
	{
		tks = GetComponent<tk2dSprite>();
		mTransform = transform;
		if (speedX > 0)
		{
			tks.scale = new Vector3(-tks.scale.x, tks.scale.y, 1);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (Loop >= 0)
		{
			cosVal += speedCos;
			mTransform.position += new Vector3(speedX, speedY * Mathf.Cos(cosVal), 0);
			if (mTransform.position.x <= -limitX || mTransform.position.x >= limitX)
			{
				if (isReset)
				{
					mTransform.position = new Vector3(startX, mTransform.position.y, mTransform.position.z);
				}
				else
				{
					tks.scale = new Vector3(-tks.scale.x, tks.scale.y, 1);
					speedX *= -1;
				}
			}

			// Resetting Loop to 0 for a pause does not stop the movement above, which only needs
			// Loop to be non-negative.
			if (!isWait)
			{
				// plus starts false, so the first phase dims from the sprite's current alpha.
				if (plus)
				{
					tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, tks.color.a + alphaSpeed);
					if (tks.color.a >= 0.4f)
					{
						if (mTransform.gameObject.layer != 0) mTransform.gameObject.layer = 0;
						if (tks.color.a >= 1)
						{
							// The clamp writes pure white, so any tint on the sprite is lost at
							// each end of the cycle.
							tks.color = new Color(1, 1, 1, 1);
							next = waitTime;
							isWait = true;
							plus = false;
							Loop = 0;
						}
					}
				}
				else
				{
					tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, tks.color.a - alphaSpeed);
					if (tks.color.a <= 0.4f)
					{
						if (mTransform.gameObject.layer != 8) mTransform.gameObject.layer = 8;
						if (tks.color.a <= 0.2f)
						{
							tks.color = new Color(1, 1, 1, 0.2f);
							next = waitTime;
							isWait = true;
							plus = true;
							Loop = 0;
						}
					}
				}
			}
			else
			{
				// Loop is 1 at the first check after a reset, so a waitTime of 20 ends the pause
				// on the 20th frame.
				if (Loop == next) isWait = false;
			}
		}
		Loop ++;
	}
}
