/*
 * Shuttles the object between limitL and limitR at separate speeds, snapping to each limit and
 * pausing there. Loop delays the start while it is negative, and once reset to zero it counts the
 * pause frames.
 */
using UnityEngine;

public class En_Ch2_4 : MonoBehaviour {
	
	private Transform mTransform;
	public float rSpeed;
	public float lSpeed;
	public float limitL;
	public float limitR;
	
	public bool goLeft;
	private bool isWait;
	public int waitTime_L;
	public int waitTime_R;
	
	public int Loop;
	private int next;
	
	// Use this for initialization
	void Start () 
	{
		mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Loop >= 0)
		{
			if (!isWait)
			{
				if (goLeft)
				{
					mTransform.position -= new Vector3(lSpeed, 0, 0);
					if (mTransform.position.x <= limitL)
					{
						mTransform.position = new Vector3(limitL, mTransform.position.y, mTransform.position.z);
						goLeft = false;
						isWait = true;
						// Loop restarts at 0 and is already 1 at the next check, so a waitTime_L
						// of 30 ends the pause on the 30th frame; a wait below 1 is never matched.
						next = waitTime_L;
						Loop = 0;

					}
				}
				else 
				{
					mTransform.position += new Vector3(rSpeed, 0, 0);
				    if (mTransform.position.x >= limitR)
					{
	
						mTransform.position = new Vector3(limitR, mTransform.position.y, mTransform.position.z);
						goLeft = true;
						isWait = true;
						next = waitTime_R;
						Loop = 0;
					}
				}
			}
			else
			{
				// Moving resumes on the frame after the match, and the direction was already
				// flipped on arrival.
				if (Loop == next) isWait = false;
			}
		}
		Loop ++;
	}
}
