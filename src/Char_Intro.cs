/*
 * Drives a tk2dSprite character that idles with random blinks and, in Scenes 1 to 3, leaps off
 * screen once frame 360 is reached. Start caches the sprite ids and sets the launch speeds for the
 * scene. Update then dispatches on Scene to one of four per-frame routines. Each routine advances
 * the shared Loop frame counter, which times the blinks through next and throttles TrailEffect
 * spawns.
 */
using UnityEngine;

public class Char_Intro : MonoBehaviour {

	Transform mTransform;
	tk2dSprite tks;
	
	bool blink;
	float speedX;
	float speedY;
	float grav;

	int id_Stop1;
	int id_Stop2;
	int id_Jump;
	int id_Down;

	int Loop;
	int next;

	public GameObject[] Effect;
	public int Scene;

	void Start () {
		// Loop is still 0 here, so the first blink falls between frame 50 and 399, since the int
		// Random.Range excludes 400.
		next = Loop + Random.Range(50, 400);
		mTransform = transform;

		tks = GetComponent<tk2dSprite>();

		id_Stop1 = tks.GetSpriteIdByName("Intro_Ch_Stop1");
		id_Stop2 = tks.GetSpriteIdByName("Intro_Ch_Stop2");
		id_Jump = tks.GetSpriteIdByName("Intro_Ch_Jump");
		id_Down = tks.GetSpriteIdByName("Intro_Ch_Down");

		// Scene 0 leaves both speeds at zero, and only Scene 3 sets grav, so Scenes 1 and 2 move
		// in a straight line.
		switch (Scene) {
			case 0: 
				break;
			case 1: 
				speedY = 10f;
				speedX = -5f;
				break;
			case 2: 
				speedY = 15f;
				speedX = -4f;
				break;
			case 3: 
				speedY = 10f;
				speedX = -2f;
				grav = 0.4f;
				break;
		}
	}
	
	void Update () {
		switch (Scene) {
			case 0: 
				IntroUpdate();
				break;
			case 1:
				CreditUpdate();
				break;
			case 2: 
				SCUpdate();
				break;
			case 3: 
				SSUpdate();
				break;
		}
	}

	void IntroUpdate () {

		// next is matched with equality once, and the following blink is scheduled from this
		// frame.
		if (Loop == next) {
			next = Loop + Random.Range (50, 400);
			blink = true;
		}

		// A blink takes two 5-frame steps: Stop1 swaps to Stop2, then Stop2 swaps back to Stop1
		// and ends it. If the sprite is neither id, blink stays set.
		if (blink && Loop % 5 == 0) {
			if (tks.spriteId == id_Stop1) {
				tks.SetSprite(id_Stop2);
			} else if (tks.spriteId == id_Stop2) {
				tks.SetSprite(id_Stop1);
				blink = false;
			}
		}

		Loop++;
	}

	void CreditUpdate () {

		// From frame 360 on the character no longer blinks and flies off, spinning 24 degrees per
		// frame.
		if (Loop >= 360) {

			TrailEffect();

			if (Loop == 360) {
				tks.SetSprite(id_Jump);
			}
			// Movement halts once y reaches 800, leaving the sprite parked there.
			if (mTransform.position.y < 800f) {
				mTransform.position += new Vector3 (speedX, speedY, 0f);
				mTransform.Rotate(0f, 0f, 24f);
			}

		} else {
			if (Loop == next) {
				next = Loop + Random.Range (50, 400);
				blink = true;
			}
			
			if (blink && Loop % 5 == 0) {
				if (tks.spriteId == id_Stop1) {
					tks.SetSprite(id_Stop2);
				} else if (tks.spriteId == id_Stop2) {
					tks.SetSprite(id_Stop1);
					blink = false;
				}
			}
		}
		
		Loop++;
	}

	void SCUpdate () {

		if (Loop >= 360) {
			
			TrailEffect();
			
			if (Loop == 360) {
				tks.SetSprite(id_Jump);
			}
			if (mTransform.position.y < 800f) {
				mTransform.position += new Vector3 (speedX, speedY, 0f);
			}
			
		} else {
			if (Loop == next) {
				next = Loop + Random.Range (50, 400);
				blink = true;
			}
			
			if (blink && Loop % 5 == 0) {
				if (tks.spriteId == id_Stop1) {
					tks.SetSprite(id_Stop2);
				} else if (tks.spriteId == id_Stop2) {
					tks.SetSprite(id_Stop1);
					blink = false;
				}
			}
		}
		
		Loop++;
	}

	void SSUpdate () {

		if (Loop >= 360) {
			
			TrailEffect();

			// The sprite follows the sign of speedY as it was before this frame's gravity step.
			if (speedY > 0f) {
				if (tks.spriteId != id_Jump) {
					tks.SetSprite(id_Jump);
				}
			} else {
				if (tks.spriteId != id_Down) {
					tks.SetSprite(id_Down);
				}
			}

			speedY -= grav;

			// Every 60 frames, including frame 360 itself, speedY resets to 15. It then falls by
			// 0.4 per frame to -0.2 after 38 frames, so the Down sprite shows until the next
			// reset.
			if (Loop % 60 == 0) {
				speedY = 15f;

			}

			if (mTransform.position.y < 800f) {
				mTransform.position += new Vector3 (speedX, speedY, 0f);
			}
			
		} else {
			if (Loop == next) {
				next = Loop + Random.Range (50, 400);
				blink = true;
			}
			
			if (blink && Loop % 5 == 0) {
				if (tks.spriteId == id_Stop1) {
					tks.SetSprite(id_Stop2);
				} else if (tks.spriteId == id_Stop2) {
					tks.SetSprite(id_Stop1);
					blink = false;
				}
			}
		}
		
		Loop++;
	}

	public void TrailEffect () {
		// Spawns at most one effect every 5 frames, using the first inactive pooled object; if all
		// are active, nothing is spawned.
		if (Loop % 5 == 0) {
			for (int i = 0; i < Effect.Length; i++) {
				if (!Effect[i].gameObject.activeInHierarchy) {
					// The x offset is 35 to 49, because the integer Random.Range excludes its max.
					Effect[i].transform.position = mTransform.position + new Vector3(Random.Range (35, 50), -60f, 1f) ;
					Effect[i].SetActive(true);
					break;
				}
			}
		}
	}
}
