using UnityEngine;

public class En_Ch2_7 : MonoBehaviour {
 
	//이동 관련 변수 선언
	private Transform mTransform; //객체 제어
	public float speedX, speedY; //x,y축 이동 수치
	public float angle; //x축 이동 수치에 비례해 함께 회전
	public int limitL, limitR, limitT, limitB;//이동 범위 지정(0,0 중심)
	
	public int Loop;
	
	void Start () 
	{
		mTransform = transform;
		// This narrows the vertical range by 30 at each end, e.g. limitB -100 and limitT 100
		// become -70 and 70.
		limitB += 30;
		limitT -= 30;
	}

	void Update () 
	{
		if (Loop >= 0)
		{
				if (mTransform.localPosition.x < limitL || mTransform.localPosition.x > limitR)
				{
					speedX *= -1;
					angle *= -1;
				}
				if (mTransform.localPosition.y < limitB || mTransform.localPosition.y > limitT)
				{
					speedY *= -1;
				}	
			mTransform.localPosition += new Vector3(speedX, speedY, 0);
			mTransform.Rotate(0f, 0f, angle);
		}
		
		Loop ++;
	}
}
