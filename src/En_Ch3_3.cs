/*
 * Swings the object's rotation back and forth. Each frame, after any negative-Loop delay, it turns
 * by rotSpeed times the cosine of a steadily advancing phase.
 */
using UnityEngine;

public class En_Ch3_3 : MonoBehaviour {
	
	private Transform mTransform;
	public float rotSpeed;
	public float cosSpeed;
	public float cosVal;
	public float Loop;
	
	void Start () 
	{
		mTransform = transform;
	}
	
	void Update ()
	{
		if (Loop >= 0)
		{
			cosVal += cosSpeed;
			mTransform.Rotate(0f, 0f, rotSpeed * Mathf.Cos(cosVal));
		}
		Loop ++;
	}
}
