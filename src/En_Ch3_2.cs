/*
 * Moves the sprite sideways at a steady speedX while bobbing it vertically on a cosine of an
 * advancing phase. At ±limitX it either jumps back to startX or turns around.
 */
using UnityEngine;

public class En_Ch3_2 : MonoBehaviour {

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
	
	void Start () 
	{
		tks = GetComponent<tk2dSprite>();
		mTransform = transform;
		// Here and on every turn, the sprite is mirrored together with any sign change of speedX,
		// which keeps its facing tied to the direction of travel.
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
					// Only x is reset, so the vertical wave keeps its phase and height.
					mTransform.position = new Vector3(startX, mTransform.position.y, mTransform.position.z);
				}
				else
				{
					tks.scale = new Vector3(-tks.scale.x, tks.scale.y, 1);
					speedX *= -1;
				}
			}
		}
		Loop ++;
	}
}
