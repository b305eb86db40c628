using UnityEngine;

public class En_Ch2_1 : MonoBehaviour {

	//이동 관련 변수 선언
	private Transform mTransform; //객체 제어
	public float sinValue; //sin 입력 값
	
	//다른 값들 관련 변수 선언
	public float angle; //매 프레임 회전 각도
	public float vecSpeed;//움직임 속도
	public float sinSpeed;//움직임 빈도
	
	public int Loop;
	
	void Start ()
	{
		mTransform = transform;
	}
	
	void Update ()
	{
		if (Loop >= 0)
		{
			sinValue += sinSpeed;
			// Sine-shaped steps keep it bobbing between its start and about 2·vecSpeed/sinSpeed
			// away, e.g. 20 for 1 and 0.1.
			mTransform.position += new Vector3(0, vecSpeed * Mathf.Sin(sinValue), 0);
		}

		mTransform.Rotate(new Vector3(0f, 0f, angle));
		Loop ++;
	}
}
