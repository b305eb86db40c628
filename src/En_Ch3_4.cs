/*
 * Lowers a spider body to limit and raises it back to 0, pausing waitDown and waitUp frames at the
 * two ends. Every frame, a line sprite is stretched to span from 0 to the body.
 */
using UnityEngine;

public class En_Ch3_4 : MonoBehaviour {

	private tk2dSprite tks;
	
	public GameObject spider; //몸체
	public GameObject line; //줄
	
	public float speedDown;
	public float speedUp;
	public float limit;
	
	public int waitDown; //최저점 대기 시간
	public int waitUp; //최고점 대기 시간
	public bool goDown;
	
	public int Loop;
	
	private float scaleRate;
	private bool isWait;
	private int next;
	
	// Use this for initialization
	void Start () 
	{
		tks = line.GetComponent<tk2dSprite>();
	}
	
	void Update()
	{
		// The line follows the body even during the start delay. With the body at y -180,
		// scaleRate is -10, the line's y scale becomes -9000 and its centre sits at -90, halfway
		// between 0 and the body.
		scaleRate = spider.transform.localPosition.y / 18.0f;
		tks.scale = new Vector3(tks.scale.x, 900 * scaleRate, 1);
		line.transform.localPosition = new Vector3(line.transform.localPosition.x , 9 * scaleRate, line.transform.localPosition.z);
		if (Loop >= 0)
		{
			if(!isWait)
			{
				if (goDown)
				{
					spider.transform.localPosition -= new Vector3(0, speedDown, 0);
					if (spider.transform.localPosition.y <= limit)
					{
						spider.transform.localPosition = new Vector3(spider.transform.localPosition.x, limit, spider.transform.localPosition.z);
						next = waitDown;
						goDown = false;
						isWait = true;
						Loop = 0;
					}
				}
				else
				{
					spider.transform.localPosition += new Vector3(0, speedUp, 0);
					// Upward travel stops at local y 0, where the line's length reaches zero.
					if (spider.transform.localPosition.y >= 0)
					{
						spider.transform.localPosition = new Vector3(spider.transform.localPosition.x, 0, spider.transform.localPosition.z);
						next = waitUp;
						goDown = true;
						isWait = true;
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
