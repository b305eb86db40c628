using UnityEngine;

public class En_Ch2_6 : MonoBehaviour {
	
	private Transform mTransform;

	private float sinValue;
	private float speed;
		
	public float vecSpeed;//움직임 속도
	public float sinSpeed;//움직임 빈도
	
	public int Loop;
	
	void Start ()
	{
		// This needs a child named En_Ch2_6_Head; Find returns null otherwise and Start throws.
		mTransform = transform.Find("En_Ch2_6_Head").transform;
		sinValue = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Loop >= 0)
		{
			sinValue += sinSpeed;
			speed = vecSpeed * Mathf.Sin(sinValue);
			mTransform.localPosition += new Vector3(speed, 0, 0);
		}
		// speed is still 0 until Loop reaches 0, so the head holds still during the delay.
		mTransform.Rotate(new Vector3(0f, 0f, -speed));//몸체가 회전함을 상쇄하기 위해서
		Loop ++;
	}
}
