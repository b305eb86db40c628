/*
 * Builds a pool of missiles as children at Start and hands each launch to the first inactive one.
 * When every missile is active, the launch is dropped with a log message.
 */
using UnityEngine;

public class En_Ch4_MissileManager : MonoBehaviour {
	public GameObject En_Ch4_Missile;
	public GameObject[] missile;
	public int[] missileLimit;

	private int misCount;

	// Use this for initialization
	void Start () {		
		// Selected_Stage is 1-based, e.g. stage 3 reads missileLimit[2], so it must lie between 1
		// and missileLimit.Length.
		misCount = missileLimit[PlayerPrefs.GetInt("Selected_Stage")-1];
		missile = new GameObject[misCount];
		
		for(int i=0; i<misCount; i++) {
			missile[i] = Instantiate(En_Ch4_Missile, transform.position, transform.rotation) as GameObject;
			missile[i].transform.parent = transform;
		}
	}

	public void LaunchingMissile(Vector3 misVec, int _limitX, float _speedX, float _speedY) {
		for(int a=0; a<misCount; a++) {
			if(!missile[a].activeInHierarchy) {
				missile[a].GetComponent<En_Ch4_Missile>().LaunchingMissile(misVec, _limitX, _speedX, _speedY);
				break;
			} else {
				if(a == misCount-1)
					Debug.Log("Need More Missile");
			}
		}
	}
}
