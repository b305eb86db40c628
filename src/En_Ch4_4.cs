/*
 * Fires bursts of missiles from this object's position through the shared MissileManager pool, LCT
 * frames apart, then rests GCT frames before the next burst.
 */
using UnityEngine;

public class En_Ch4_4 : MonoBehaviour {
	private En_Ch4_MissileManager mm;
	private Transform mTransform;

	private bool isWait;
	private int mCount;
	private int next;
	
	public float speedX;
	public float speedY;
	public int limitX;
	public int shotCount;
	public int Loop;
	public int LCT;	// LoopCountTerm;
	public int GCT;	// GroupCountTerm;

	// Use this for initialization
	void Start () {
		mm = GameObject.Find("MissileManager").GetComponent<En_Ch4_MissileManager>();
		mTransform = transform;
	}

	// Update is called once per frame
	void Update () {
		if(Loop >= 0) {
			if(!isWait) {
				if(mCount == 0) {
					mm.LaunchingMissile(new Vector3(mTransform.position.x, mTransform.position.y, -3), limitX, speedX, speedY);
					next = Loop + LCT;
					mCount += 1;	
				} else {
					if(Loop == next) {
						// The first shot comes before any count check, so shotCount 3 gives three
						// shots but shotCount 1 still gives two.
						if(mCount >= shotCount-1) {
							mm.LaunchingMissile(new Vector3(mTransform.position.x, mTransform.position.y, -3), limitX, speedX, speedY);
							isWait = true;
							next = GCT;
							Loop = 0;
						} else {
							mm.LaunchingMissile(new Vector3(mTransform.position.x, mTransform.position.y, -3), limitX, speedX, speedY);
							next = Loop + LCT;
							mCount += 1;
						}
					}
				}
			} else {
				// Loop was reset to 0 after the last shot, so the rest lasts GCT frames; GCT must
				// be at least 1.
				if(Loop == GCT) {
					isWait = false;
					mCount = 0;
				}
			}
		}
		Loop += 1;
	}
}
