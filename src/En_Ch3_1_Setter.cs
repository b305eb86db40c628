/*
 * Runs once at start to stretch a four-sided frame by sizeX and sizeY. It scales the positions of
 * four joints and four wall pieces, then lengthens each wall along its own axis.
 */
using UnityEngine;

public class En_Ch3_1_Setter : MonoBehaviour {
	public GameObject[] Lines; //벽 4개
	public GameObject[] Joints; //조인트 4개
	
	public float sizeX, sizeY; //가로 세로 비율
	
	void Start() {
		for (int i = 0; i < 4; i++)
		{
			// Positions scale about the parent origin, so a joint at (100, 50) with sizeX 2 and
			// sizeY 1.5 moves to (200, 75). Both arrays need at least four entries.
			Joints[i].transform.localPosition 
				= new Vector3(Joints[i].transform.localPosition.x * sizeX, Joints[i].transform.localPosition.y * sizeY, Joints[i].transform.localPosition.z);
			Lines[i].transform.localPosition 
				= new Vector3(Lines[i].transform.localPosition.x * sizeX, Lines[i].transform.localPosition.y * sizeY, Lines[i].transform.localPosition.z);
		}
		//양 옆 벽
		Lines[0].GetComponent<tk2dSprite>().scale = new Vector3(Lines[0].GetComponent<tk2dSprite>().scale.x, Lines[0].GetComponent<tk2dSprite>().scale.y * sizeY, 1);
		Lines[1].GetComponent<tk2dSprite>().scale = new Vector3(Lines[1].GetComponent<tk2dSprite>().scale.x, Lines[1].GetComponent<tk2dSprite>().scale.y * sizeY, 1);
		
		//위 아래 벽
		Lines[2].GetComponent<tk2dSprite>().scale = new Vector3(Lines[2].GetComponent<tk2dSprite>().scale.x * sizeX, Lines[2].GetComponent<tk2dSprite>().scale.y, 1);
		// Elements 2 and 3 stretch only in x, while 0 and 1 stretch only in y, so each wall keeps
		// its thickness.
		Lines[3].GetComponent<tk2dSprite>().scale = new Vector3(Lines[3].GetComponent<tk2dSprite>().scale.x * sizeX, Lines[3].GetComponent<tk2dSprite>().scale.y, 1);
	}
	
	void Update () 
	{
	
	}
}
