using UnityEngine;

public class En_Ch3_1_Eye : MonoBehaviour {

	//이동 관련 변수 선언
	private Transform mTransform; //객체 제어
	public float speedX, speedY; //x,y축 이동 수치
	public float limitX, limitY;//이동 범위 지정(0,0 중심)
	
	public int Loop;
	
	void Start() 
	{
		mTransform = transform;
	}
	
	void Update() 
	{
		if (Loop >= 0)
		{
			mTransform.localPosition += new Vector3(speedX, speedY, 0);
			// It turns 25 units inside each limit, e.g. limitX 100 bounces between x -75 and 75.
			if (mTransform.localPosition.x <= -limitX + 25){
				speedX *= -1;
			} else if(mTransform.localPosition.x >= limitX - 25){
				speedX *= -1;
			}
			if (mTransform.localPosition.y <= -limitY + 25){
				speedY *= -1;
			} else if(mTransform.localPosition.y >= limitY - 25){
				speedY *= -1;
			}

		}
		Loop ++;
	}
}
