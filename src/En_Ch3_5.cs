/*
 * Runs a three-state cycle: drop until y reaches limitY, slide outward until x passes ±limitX and
 * jump to resetY, then slide back to the starting x and drop again. The outward side is chosen
 * from the sign of the starting x, with 0 counting as the right side.
 */
using UnityEngine;

public class En_Ch3_5 : MonoBehaviour {
	
	private Transform mTransform;
	
	public float speedAp; //복귀 속도
	public float speedDp; //x축 이동 속도
	public float speedDn; //하강 속도
	//이동 관련 변수 선언
	public int limitY; //하강 정지점
	public int limitX; //횡이동 정지점
	public int resetX, resetY;
	
	public int Loop;
	
	private bool isLeft;
	private int state;
	
	void Start() {
		mTransform = transform;
		// The inspector value of resetX is overwritten with the starting x, truncated to an int,
		// while resetY keeps its inspector value.
		resetX = (int)mTransform.localPosition.x;
		if (mTransform.localPosition.x < 0)
		{
			isLeft = true;
		}
		else
		{
			isLeft = false;
		}

	}
	
	void Update() 
	{
		if (Loop >= 0)
		{
			switch (state)
			{
			case 0: //하강
				mTransform.localPosition -= new Vector3(0, speedDn, 0);
				if (mTransform.localPosition.y <= limitY)
				{
					state = 1;
				}
				break;
				
			case 1: //x좌표 이동
				if(isLeft){
					mTransform.localPosition -= new Vector3(speedDp, 0, 0);
					if (mTransform.localPosition.x <= -limitX)
					{
						// Only y is snapped here, and x keeps whatever overshoot it has past the
						// limit.
						mTransform.localPosition = new Vector3(mTransform.localPosition.x, resetY, mTransform.localPosition.z);
						state = 2;
					}
				}else{
					mTransform.localPosition += new Vector3(speedDp, 0, 0);
					if (mTransform.localPosition.x >= limitX)
					{
						mTransform.localPosition = new Vector3(mTransform.localPosition.x, resetY, mTransform.localPosition.z);
						state = 2;
					}
				}
				break;
			
			case 2://초기 좌표로 회귀
				if(isLeft){
					mTransform.localPosition += new Vector3(speedAp, 0, 0);
					// x is not snapped back, so the next drop can start up to speedAp beyond
					// resetX.
					if (mTransform.localPosition.x >= resetX)
					{
						state = 0;
					}
				}else{
					mTransform.localPosition -= new Vector3(speedAp, 0, 0);
					if (mTransform.localPosition.x <= resetX)
					{
						state = 0;
					}
				}
				break;
			}
		}
		Loop ++;

	}
}
