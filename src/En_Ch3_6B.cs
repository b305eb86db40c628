/*
 * Bobs the object up and down forever. Each frame it moves 0.5 times the cosine of a phase that
 * advances by 0.05, so one full cycle takes about 126 frames.
 */
using UnityEngine;

public class En_Ch3_6B : MonoBehaviour {
	
	private Transform mTransform;
	
	//스피드 
	private float speedMov;
	private float speedCos;
	private float valueCos;//계속 넘겨줘야 할 cos 값 
	
	void Start ()
	{
		mTransform = transform;
		
		speedMov = 0.5f;
		speedCos = 0.05f;
	}
	
	void Update ()
	{
		mTransform.position += new Vector3(0, speedMov * Mathf.Cos(valueCos), 0);
		valueCos += speedCos;
	}
}
