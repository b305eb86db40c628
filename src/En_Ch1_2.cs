using UnityEngine;

/// <summary>
/// Two jaws slide together and apart, pausing waitTime frames at each end; both move by the same
/// speed, so they stay mirrored.
/// </summary>
public class En_Ch1_2 : MonoBehaviour {

	private Transform lTransform;
	private Transform rTransform;
	public float closeSpeed;
	public float openSpeed;
	public float startPoint;
	public float endPoint;
	public int waitTime;
	public int Loop;

	private bool isWait;
	private bool isOpen;

	// Use this for initialization
	void Start () {
		isOpen = true;
		isWait = false;
		lTransform = this.transform.Find ("En_Ch1_2_Left").transform;
		rTransform = this.transform.Find ("En_Ch1_2_Right").transform;
		// Jaws start fully open at -endPoint and +endPoint, so endPoint should exceed startPoint.
		lTransform.localPosition = new Vector3 (-endPoint, lTransform.localPosition.y, 0);
		rTransform.localPosition = new Vector3 (endPoint, rTransform.localPosition.y, 0);
	}

	// Update is called once per frame
	void Update () {
		if (Loop >= 0) {
						// 대기 상태가 아님
			if(!isWait) {
								// 열기 상태
								if(isOpen){
										lTransform.localPosition += new Vector3 (closeSpeed,0,0);
										rTransform.localPosition -= new Vector3 (closeSpeed,0,0);
										// 이동했을 때 움직임 멈추고 대기상태 진입
										if(lTransform.localPosition.x > -startPoint){
												isOpen = false;
												isWait = true;
												Loop = 0;
										}
								} else { // 닫기 상태, 이동했을 때 움직임 멈추고 대기상태 진입
										lTransform.localPosition -= new Vector3(openSpeed, 0, 0);
										rTransform.localPosition += new Vector3(openSpeed, 0, 0);
										if(lTransform.localPosition.x < -endPoint){
												isOpen = true;
												isWait = true;
												Loop = 0;
										}
								}
						} else { // 대기 상태
								// loop 횟수가 목표에 도달했을 때 대기상태 풀어줌
								if(Loop == waitTime){
										isWait = false;
								}
						}
				}
		Loop++;
	}
}
