using UnityEngine;

public class En_Ch1_6 : MonoBehaviour {

	//이동 관련
	private Transform mTransform; //객체 제어
	
	//회전 관련
	private float angle;
	public float rotSpeed;
	public float angSpeed;
	public bool reverse;
	
	public int Loop;
	
	void Start () {
		mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (Loop >= 0)
		{
			// The step follows a sine, so the object swings back and forth instead of spinning;
			// reverse mirrors the swing.
			if (reverse) mTransform.Rotate(0, 0, -angSpeed * Mathf.Sin(angle));
			else mTransform.Rotate(0, 0, angSpeed * Mathf.Sin(angle));
			
			angle += rotSpeed;
		}
		Loop ++;
	}
}
