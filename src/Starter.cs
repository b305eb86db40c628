using UnityEngine;

public class Starter : MonoBehaviour {
	
	private Transform mTransform;
	public bool isAni = false;

	// Use this for initialization
	void Start () {
		mTransform = this.transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(isAni)
		{
			// Moves three units per frame, so speed tracks frame rate.
			mTransform.position += new Vector3(-3, 0, 0);
			if(mTransform.position.x <= -390f)
			{
				// This also stops Update.
				gameObject.SetActive(false);
			}
		}
	}
}
