/*
 * Toggles a laser on and off. ChagneState swaps the button sprite and the brightness of E1 and E2.
 * Turning on grows the laser's width from 0 back to the width it had at Start, and Effect is shown
 * only once the laser is full width.
 */
using UnityEngine;

public class En_Ch4_7 : MonoBehaviour {
	public GameObject Laser;
	public GameObject Effect;
	
	public GameObject E1;
	public GameObject E2;
	
	public bool ON;	// Start State
	
	private tk2dSprite tksE1;
	private tk2dSprite tksE2;

	private tk2dSprite tksL;	// Laser TK2D
	private tk2dSprite tksE;	// Effect TK2D
	private tk2dSprite tks;		// Button	 TK2D
	
	private float speed;
	private float acc;
	private float Width;
	
	private bool isAni;
	
	private int idOff;
	private int idOn;

	// Use this for initialization
	void Start () {
		tks = this.GetComponent<tk2dSprite>();
		
		tksL = Laser.GetComponent<tk2dSprite>();
		tksE = Effect.GetComponent<tk2dSprite>();
		
		tksE1 = E1.GetComponent<tk2dSprite>();
		tksE2 = E2.GetComponent<tk2dSprite>();
		
		Width = tksL.scale.x;
		
		idOff = tks.GetSpriteIdByName("En_Ch4_7_Off");	// ID setting
		idOn = tks.GetSpriteIdByName("En_Ch4_7_On");
		
		if(!ON) {
			tksE.color = new Color(1, 1, 1, 0);
			tksE1.color = new Color(1, 1, 1, 0.5f);
			tksE2.color = new Color(1, 1, 1, 0.5f);
			tks.SetSprite(idOff);
			Effect.SetActive(false);
			Laser.SetActive(false);
		}
		
		// Speed grows by acc each frame, so after n frames the width is acc·n(n+1)/2. With acc =
		// Width/75, full width needs n(n+1) ≥ 150, reached on frame 12 whatever Width is.
		acc = 30 * Width / 2250;
		speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(isAni) {
			if(tksL.scale.x < Width) {
				speed += acc;
				tksL.scale += new Vector3(speed, 0, 0);
				if(tksL.scale.x >= Width) {
					tksL.scale = new Vector3(Width, tksL.scale.y, 1);
					Effect.SetActive(true);
					isAni = false;
					speed = 0;
				}
			}
		}
	}
	
	public void ChagneState() {
		if(ON) { 
			tksE1.color = new Color(1, 1, 1, 0.5f);
			tksE2.color = new Color(1, 1, 1, 0.5f);
			ON = false; 
			Effect.SetActive(false);
			Laser.SetActive(false);
			tks.SetSprite(idOff);
		} 
		else { 
			isAni = true;
			ON = true;		
			tksE1.color = new Color(1, 1, 1, 1f);
			tksE2.color = new Color(1, 1, 1, 1f);
			// Effect starts transparent and stays inactive until Update finishes the growth.
			tksE.color = new Color(1, 1, 1, 0);
			tksL.scale = new Vector3(0, tksL.scale.y, 1);
			Laser.SetActive(true);
			tks.SetSprite(idOn);
		}
	}
}
