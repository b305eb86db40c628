/*
 * Pulses the sprite's alpha between limitS and limitB, pausing at each end, and switches the
 * object's layer as it passes collisionAlpha. Pause timing counts Loop up from 0 until it equals
 * waitB or waitS.
 */
using UnityEngine;

public class En_Ch2_5 : MonoBehaviour {
	
	private tk2dSprite tks;
	
	public float collisionAlpha;
	public float speedB;
	public float speedS;
	public float limitB;
	public float limitS;
	
	public bool reverse; 
	private bool smallState;
	private bool isWait;
	
	public int waitB;
	public int waitS;
	public int Loop;
	private int next;
	
	// Use this for initialization
	void Start () 
	{
		tks = GetComponent<tk2dSprite>();
		// With reverse set, the cycle starts at limitS and brightens first; otherwise it dims from
		// the sprite's own starting alpha.
		if (reverse)
		{
			tks.color = new Color(1, 1, 1, limitS);
			smallState = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Loop >= 0)
		{
			if (!isWait)
			{
				if (smallState)
				{
					tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, tks.color.a + speedB);
					if (tks.color.a >= limitB)
					{
						// The layer test runs on the overshooting alpha before the clamp, so layer
						// 0 is set only if that value has also passed collisionAlpha.
						if (tks.color.a > collisionAlpha && gameObject.layer != 0) gameObject.layer = 0;
						tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, limitB);
						smallState = false;
						isWait = true;
						next = waitB;
						Loop = 0;
					}
				}
				else
				{
					tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, tks.color.a - speedS);
					if (tks.color.a <= limitS)
					{
						// The same pattern applies on the way down, switching to layer 8 when the
						// undershooting alpha falls below collisionAlpha.
						if (tks.color.a < collisionAlpha && gameObject.layer != 8) gameObject.layer = 8;
						tks.color = new Color(tks.color.r, tks.color.g, tks.color.b, limitS);
						smallState = true;
						isWait = true;
						next = waitS;
						Loop = 0;
					}
				}
			}
			else
			{
				if (Loop == next) isWait = false;
			}
		}
		Loop ++;
	}
}
