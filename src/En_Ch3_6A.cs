using UnityEngine;

public class En_Ch3_6A : MonoBehaviour {
	//부모
	private Transform mTransform;
	
	//피자
	private Transform cTransform;
	
	//피자 회전 속도
	private float rotSpeed;
	
	void Start()
	{
		mTransform = transform;
		
		//사실상 개체가 하나니까 Get.Components() 쓰지 않고 
		//바로 자식 객체 찾아서 자식의 컴포넌트중 Transform (Pizza)를찾고 
		cTransform = mTransform.GetChild(0).transform;
		rotSpeed = Random.Range(1.5f,2.5f);
		//회전 값을 랜덤으로
	}
	void Update() {
		//각자 회전 
		mTransform.Rotate(new Vector3(0,0,rotSpeed)); 
		// Counter-spinning the child at the same rate keeps it upright while the parent turns.
		cTransform.Rotate(new Vector3(0,0,-rotSpeed)); 
	}
}
