using UnityEngine;
using Xunit;

// Each script placed as a scene places it, run frame by frame; Run(n) is n Updates after Start.
public class ObstacleTests {
	static void Run (int frames) {
		EngineHost.Run(frames);
	}

	[Fact]
	public void ChapterOne () {
		// En_Ch1_1 rolls to ±175·scaleRate, scaled with its body and collider, then waits.
		Game.Reset();
		GameObject roller = Game.Put("Roller");
		GameObject body = Game.Put("En_Ch1_1_Body", roller.transform, 0f, 10f);
		GameObject wheel = Game.Put("Wheel", roller.transform);
		wheel.AddComponent<CircleCollider2D>().radius = 10f;
		En_Ch1_1 r = wheel.AddComponent<En_Ch1_1>();
		r.goRight = true;
		r.speedR = r.speedL = 5f;
		r.angle = 3f;
		r.waitTime = 10;
		r.scaleRate = 2f;
		Run(35);
		Assert.Equal(350f, wheel.transform.localPosition.x);
		Assert.Equal(255f, wheel.Z(), 2);
		Assert.Equal(20f, body.transform.localPosition.y);
		Assert.Equal(2f, body.Sprite().scale.x);
		Assert.Equal(20f, wheel.GetComponent<CircleCollider2D>().radius);
		Run(10);
		Assert.Equal(350f, wheel.transform.localPosition.x);
		Run(1);
		Assert.Equal(340f, wheel.transform.localPosition.x);
		// A parent turned past 60 degrees reverses the spin.
		Game.Reset();
		roller = Game.Put("Roller");
		Game.Put("En_Ch1_1_Body", roller.transform);
		wheel = Game.Put("Wheel", roller.transform);
		roller.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
		wheel.AddComponent<CircleCollider2D>();
		r = wheel.AddComponent<En_Ch1_1>();
		r.goRight = true;
		r.angle = 3f;
		r.scaleRate = 1f;
		Run(1);
		Assert.Equal(3f, wheel.Z(), 2);

		// En_Ch1_2: the jaws close from ±endPoint past ±startPoint, wait, then open.
		Game.Reset();
		GameObject jaws = Game.Put("Jaws");
		GameObject left = Game.Put("En_Ch1_2_Left", jaws.transform);
		GameObject right = Game.Put("En_Ch1_2_Right", jaws.transform);
		En_Ch1_2 j = jaws.AddComponent<En_Ch1_2>();
		j.closeSpeed = 5f;
		j.openSpeed = 10f;
		j.startPoint = 50f;
		j.endPoint = 150f;
		j.waitTime = 5;
		Run(21);
		Assert.Equal(-45f, left.transform.localPosition.x);
		Assert.Equal(45f, right.transform.localPosition.x);
		Run(5);
		Assert.Equal(-45f, left.transform.localPosition.x);
		Run(1);
		Assert.Equal(-55f, left.transform.localPosition.x);

		// En_Ch1_3 turns by each angle for its loop count, the first one frame longer, then wraps.
		Game.Reset();
		GameObject spinner = Game.Put("Spinner");
		GameObject head = Game.Put("En_Ch1_3_Head", spinner.transform, 0f, 20f);
		head.AddComponent<CircleCollider2D>().radius = 10f;
		En_Ch1_3 s = spinner.AddComponent<En_Ch1_3>();
		s.rotateLoop = new[] { 2, 3 };
		s.angles = new[] { 10f, -5f };
		s.scaleRate = 2f;
		Run(3);
		Assert.Equal(30f, spinner.Z(), 2);
		Assert.Equal(40f, head.transform.localPosition.y);
		Assert.Equal(20f, head.GetComponent<CircleCollider2D>().radius);
		Assert.Equal(2f, head.Sprite().scale.x);
		Run(3);
		Assert.Equal(15f, spinner.Z(), 2);
		Run(2);
		Assert.Equal(35f, spinner.Z(), 2);

		// En_Ch1_4 shrinks to nothing and leaves collisions on layer 8 while it waits.
		Game.Reset();
		GameObject ball = Game.Put("Ball");
		GameObject prickles = Game.Put("En_Ch1_4_Prickles", ball.transform);
		GameObject prickle = Game.Put("Prickle", prickles.transform);
		En_Ch1_4 b = ball.AddComponent<En_Ch1_4>();
		b.bScale = 0.1f;
		b.sScale = 0.25f;
		b.bSize = 1f;
		b.angleSpeed = 5f;
		b.waitTime = 3;
		b.big = true;
		Run(4);
		Assert.Equal(0f, ball.transform.localScale.x);
		Assert.Equal(8, ball.layer);
		Assert.Equal(8, prickle.layer);
		Run(3);
		Assert.Equal(0, ball.layer);
		Assert.Equal(0, prickle.layer);
		Run(1);
		Assert.Equal(0.1f, ball.transform.localScale.x, 4);
		Assert.Equal(40f, prickles.Z(), 2);

		// En_Ch1_5 shoots from startPoint to endPoint and back, mirrored by a negative sprite scale.
		foreach (bool mirrored in new[] { false, true }) {
			Game.Reset();
			GameObject shooter = Game.Put("Shooter");
			shooter.Sprite().scale = new Vector3(mirrored ? -1f : 1f, 1f, 1f);
			En_Ch1_5 sh = shooter.AddComponent<En_Ch1_5>();
			sh.launchSpeed = 20f;
			sh.closeSpeed = 10f;
			sh.startPoint = 300f;
			sh.endPoint = 100f;
			sh.waitTime = 2;
			float side = mirrored ? -1f : 1f;
			Run(10);
			Assert.Equal(100f * side, shooter.transform.position.x);
			Run(2);
			Assert.Equal(100f * side, shooter.transform.position.x);
			Run(1);
			Assert.Equal(110f * side, shooter.transform.position.x);
		}

		// En_Ch1_6 swings by a sine, reverse mirroring it.
		Game.Reset();
		GameObject swing = Game.Put("Swing");
		En_Ch1_6 w = swing.AddComponent<En_Ch1_6>();
		w.rotSpeed = 0.5f;
		w.angSpeed = 10f;
		w.reverse = true;
		Run(3);
		Assert.Equal(360f - 13.209f, swing.Z(), 2);
	}

	[Fact]
	public void ChapterTwo () {
		// En_Ch2_1 bobs by a sine while it turns.
		Game.Reset();
		GameObject bob = Game.Put("Bob");
		En_Ch2_1 a = bob.AddComponent<En_Ch2_1>();
		a.sinSpeed = 0.1f;
		a.vecSpeed = 1f;
		a.angle = 2f;
		Run(31);
		Assert.Equal(19.995f, bob.transform.position.y, 2);
		Run(32);
		Assert.Equal(0f, bob.transform.position.y, 1);
		Assert.Equal(126f, bob.Z(), 2);

		// En_Ch2_2 rolls between its start height and its negative.
		Game.Reset();
		GameObject roll = Game.Put("Roll", null, 0f, 100f);
		En_Ch2_2 r = roll.AddComponent<En_Ch2_2>();
		r.speedR = r.speedL = 10f;
		r.angle = 5f;
		r.waitTime = 3;
		Run(20);
		Assert.Equal(-100f, roll.transform.localPosition.y);
		Assert.Equal(100f, roll.Z(), 2);
		Run(3);
		Assert.Equal(-100f, roll.transform.localPosition.y);
		Assert.Equal(115f, roll.Z(), 2);
		Run(1);
		Assert.Equal(-90f, roll.transform.localPosition.y);

		// En_Ch2_3 falls, bounces back from below 30 and turns back past ±limit.
		Game.Reset();
		GameObject ball = Game.Put("Ball", null, 0f, 100f);
		En_Ch2_3 c = ball.AddComponent<En_Ch2_3>();
		c.speedBound = 10f;
		c.speedGrav = 1f;
		c.speedX = 5f;
		c.angle = 2f;
		c.limit = 12;
		Run(4);
		Assert.Equal(10f, ball.transform.localPosition.x);
		Assert.Equal(4f, ball.Z(), 2);
		Run(8);
		Assert.Equal(22f, ball.transform.localPosition.y);
		Run(1);
		Assert.Equal(32f, ball.transform.localPosition.y);

		// En_Ch2_4 slides to a limit, snaps to it and waits there.
		Game.Reset();
		GameObject slider = Game.Put("Slider");
		En_Ch2_4 d = slider.AddComponent<En_Ch2_4>();
		d.rSpeed = 30f;
		d.lSpeed = 20f;
		d.limitL = -100f;
		d.limitR = 100f;
		d.waitTime_R = 2;
		Run(4);
		Assert.Equal(100f, slider.transform.position.x);
		Run(2);
		Assert.Equal(100f, slider.transform.position.x);
		Run(1);
		Assert.Equal(80f, slider.transform.position.x);

		// En_Ch2_5 fades out and in; faded below collisionAlpha it leaves collisions on layer 8.
		foreach (bool reverse in new[] { false, true }) {
			Game.Reset();
			GameObject ghost = Game.Put("Ghost");
			En_Ch2_5 e = ghost.AddComponent<En_Ch2_5>();
			e.collisionAlpha = 0.5f;
			e.speedB = e.speedS = 0.25f;
			e.limitB = 1f;
			e.waitB = e.waitS = 2;
			e.reverse = reverse;
			Run(1);
			Assert.Equal(reverse ? 0.25f : 0.75f, ghost.Sprite().color.a);
		}
		GameObject fading = GameObject.Find("Ghost");
		Run(3);
		Assert.Equal(1f, fading.Sprite().color.a);
		Run(6);
		Assert.Equal(0f, fading.Sprite().color.a);
		Assert.Equal(8, fading.layer);
		Run(6);
		Assert.Equal(1f, fading.Sprite().color.a);
		Assert.Equal(0, fading.layer);

		// En_Ch2_6 swings its head by a sine, still while Loop is negative.
		Game.Reset();
		GameObject neck = Game.Put("Neck");
		GameObject head = Game.Put("En_Ch2_6_Head", neck.transform);
		En_Ch2_6 f = neck.AddComponent<En_Ch2_6>();
		f.sinSpeed = 0.5f;
		f.vecSpeed = 10f;
		f.Loop = -1;
		Run(1);
		Assert.Equal(0f, head.transform.localPosition.x);
		Run(2);
		Assert.Equal(13.209f, head.transform.localPosition.x, 2);
		Assert.Equal(360f - 13.209f, head.Z(), 2);

		// En_Ch2_7 bounces in its box, the top and bottom drawn in by 30.
		Game.Reset();
		GameObject fly = Game.Put("Fly");
		En_Ch2_7 g = fly.AddComponent<En_Ch2_7>();
		g.speedX = g.speedY = 10f;
		g.angle = 3f;
		g.limitL = -50;
		g.limitR = 50;
		g.limitT = 100;
		g.limitB = -100;
		Run(7);
		Assert.Equal(50f, fly.transform.localPosition.x);
		Assert.Equal(15f, fly.Z(), 2);
		Run(1);
		Assert.Equal(80f, fly.transform.localPosition.y);
		Run(1);
		Assert.Equal(70f, fly.transform.localPosition.y);
	}

	[Fact]
	public void ChapterThree () {
		// En_Ch3_1_Eye turns 25 inside its limits; the setter stretches the walls and moves the joints.
		Game.Reset();
		GameObject eye = Game.Put("Eye");
		En_Ch3_1_Eye a = eye.AddComponent<En_Ch3_1_Eye>();
		a.speedX = 10f;
		a.limitX = a.limitY = 100f;
		GameObject box = Game.Put("Box");
		En_Ch3_1_Setter set = box.AddComponent<En_Ch3_1_Setter>();
		set.Lines = new GameObject[4];
		set.Joints = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			set.Lines[i] = Game.Put("Line", box.transform, 10f, 20f);
			set.Joints[i] = Game.Put("Joint", box.transform, 50f, 50f);
		}
		set.sizeX = 2f;
		set.sizeY = 3f;
		Run(8);
		Assert.Equal(80f, eye.transform.localPosition.x);
		Assert.Equal(new Vector3(100f, 150f, 0f), set.Joints[3].transform.localPosition);
		Assert.Equal(new Vector3(20f, 60f, 0f), set.Lines[0].transform.localPosition);
		Assert.Equal(new Vector3(1f, 3f, 1f), set.Lines[1].Sprite().scale);
		Assert.Equal(new Vector3(2f, 1f, 1f), set.Lines[2].Sprite().scale);
		Run(1);
		Assert.Equal(70f, eye.transform.localPosition.x);

		// En_Ch3_2 flies, facing its way and turning at ±limitX, or starting over from startX.
		foreach (bool reset in new[] { false, true }) {
			Game.Reset();
			GameObject bat = Game.Put("Bat");
			En_Ch3_2 b = bat.AddComponent<En_Ch3_2>();
			b.speedX = 10f;
			b.speedY = 2f;
			b.limitX = 30f;
			b.startX = -20f;
			b.isReset = reset;
			Run(1);
			Assert.Equal(-1f, bat.Sprite().scale.x);
			Assert.Equal(2f, bat.transform.position.y);
			Run(2);
			Assert.Equal(reset ? -20f : 30f, bat.transform.position.x);
			Assert.Equal(reset ? -1f : 1f, bat.Sprite().scale.x);
			Run(1);
			Assert.Equal(reset ? -10f : 20f, bat.transform.position.x);
		}

		// En_Ch3_2_Alpha also fades, leaving collisions on layer 8 below alpha 0.4, and moves while it waits.
		Game.Reset();
		GameObject ghost = Game.Put("Ghost");
		En_Ch3_2_Alpha c = ghost.AddComponent<En_Ch3_2_Alpha>();
		c.speedX = 1f;
		c.limitX = 1000f;
		c.alphaSpeed = 0.25f;
		c.waitTime = 2;
		Run(3);
		Assert.Equal(8, ghost.layer);
		Run(1);
		Assert.Equal(0.2f, ghost.Sprite().color.a);
		Run(2);
		Assert.Equal(0.2f, ghost.Sprite().color.a);
		Assert.Equal(6f, ghost.transform.position.x);
		Run(1);
		Assert.Equal(0.45f, ghost.Sprite().color.a, 4);
		Assert.Equal(0, ghost.layer);

		// En_Ch3_3 rocks by a cosine.
		Game.Reset();
		GameObject rock = Game.Put("Rock");
		En_Ch3_3 d = rock.AddComponent<En_Ch3_3>();
		d.rotSpeed = 10f;
		d.cosSpeed = 0.5f;
		Run(2);
		Assert.Equal(14.179f, rock.Z(), 2);

		// En_Ch3_4: the spider drops to limit and climbs back to 0; its thread reaches halfway to it.
		Game.Reset();
		GameObject nest = Game.Put("Nest");
		GameObject spider = Game.Put("Spider", nest.transform);
		GameObject thread = Game.Put("Thread", nest.transform);
		En_Ch3_4 e = nest.AddComponent<En_Ch3_4>();
		e.spider = spider;
		e.line = thread;
		e.speedDown = 18f;
		e.speedUp = 9f;
		e.limit = -180f;
		e.waitDown = e.waitUp = 2;
		e.goDown = true;
		Run(11);
		Assert.Equal(-180f, spider.transform.localPosition.y);
		Assert.Equal(-9000f, thread.Sprite().scale.y, 2);
		Assert.Equal(-90f, thread.transform.localPosition.y, 2);
		Run(2);
		Assert.Equal(-171f, spider.transform.localPosition.y);

		// En_Ch3_5 drops, slides out, jumps to resetY and slides back to its start x.
		Game.Reset();
		GameObject drop = Game.Put("Drop", null, -50f, 100f);
		En_Ch3_5 f = drop.AddComponent<En_Ch3_5>();
		f.speedDn = 10f;
		f.limitY = 50;
		f.speedDp = 20f;
		f.limitX = 100;
		f.speedAp = 10f;
		f.resetY = 200;
		Run(8);
		Assert.Equal(new Vector3(-110f, 200f, 0f), drop.transform.localPosition);
		Run(6);
		Assert.Equal(-50f, drop.transform.localPosition.x);
		Run(1);
		Assert.Equal(190f, drop.transform.localPosition.y);

		// En_Ch3_6A turns while its child stays upright; En_Ch3_6B bobs by a cosine.
		Game.Reset();
		GameObject wheel = Game.Put("Wheel");
		GameObject pizza = Game.Put("Pizza", wheel.transform, 0f, 50f);
		wheel.AddComponent<En_Ch3_6A>();
		GameObject buoy = Game.Put("Buoy");
		buoy.AddComponent<En_Ch3_6B>();
		Run(10);
		Assert.InRange(wheel.Z(), 15f, 25f);
		Assert.Equal(0f, pizza.transform.rotation.z, 4);
		Run(22);
		Assert.Equal(10.251f, buoy.transform.position.y, 2);
	}

	[Fact]
	public void ChapterFour () {
		// En_Ch4_1 closes its wings to ±50, waits, then opens them to ±150.
		Game.Reset();
		GameObject gate = Game.Put("Gate");
		GameObject wingL = Game.Put("WingL", gate.transform);
		GameObject wingR = Game.Put("WingR", gate.transform);
		En_Ch4_1 a = gate.AddComponent<En_Ch4_1>();
		a.wingL = wingL;
		a.wingR = wingR;
		a.speedOpen = 20f;
		a.speedClose = 25f;
		a.isOpen = true;
		a.waitClose = 3;
		Run(4);
		Assert.Equal(new Vector3(-50f, 0f, -5f), wingL.transform.localPosition);
		Assert.Equal(new Vector3(50f, 0f, -5f), wingR.transform.localPosition);
		Run(3);
		Assert.Equal(-50f, wingL.transform.localPosition.x);
		Run(1);
		Assert.Equal(-70f, wingL.transform.localPosition.x);
		Assert.Equal(70f, wingR.transform.localPosition.x);

		// En_Ch4_1_Half moves one wing between -50 and 50.
		Game.Reset();
		GameObject half = Game.Put("Half");
		GameObject wing = Game.Put("Wing", half.transform);
		En_Ch4_1_Half b = half.AddComponent<En_Ch4_1_Half>();
		b.wing = wing;
		b.speedL = 20f;
		b.speedR = 25f;
		b.isLeft = true;
		b.waitR = 2;
		Run(4);
		Assert.Equal(50f, wing.transform.localPosition.x);
		Run(3);
		Assert.Equal(30f, wing.transform.localPosition.x);

		// En_Ch4_2 cycles through its angles, mirrored by bisymmetry; En_Ch4_2_Rot turns 3 a frame.
		Game.Reset();
		GameObject arm = Game.Put("Arm");
		En_Ch4_2 c = arm.AddComponent<En_Ch4_2>();
		c.rotateLoop = new[] { 2, 1 };
		c.angles = new[] { 10f, 20f };
		c.bisymmetry = true;
		GameObject rot = Game.Put("Rot");
		rot.AddComponent<En_Ch4_2_Rot>();
		Run(5);
		Assert.Equal(310f, arm.Z(), 2);
		Assert.Equal(15f, rot.Z(), 2);

		// En_Ch4_6 opens its circles to ±limitY; each line keeps its own width.
		Game.Reset();
		GameObject pair = Game.Put("Pair");
		En_Ch4_6 d = pair.AddComponent<En_Ch4_6>();
		d.circleT = Game.Put("CircleT", pair.transform);
		d.circleB = Game.Put("CircleB", pair.transform);
		d.lineA = Game.Put("LineA", pair.transform);
		d.lineB = Game.Put("LineB", pair.transform);
		d.lineA.Sprite().scale = new Vector3(2f, 1f, 1f);
		d.lineB.Sprite().scale = new Vector3(3f, 1f, 1f);
		d.speedOpen = 10f;
		d.limitY = 58;
		d.waitTimeO = 2;
		Run(1);
		Assert.Equal(new Vector3(2f, 3800f, 1f), d.lineA.Sprite().scale);
		Assert.Equal(new Vector3(3f, 3800f, 1f), d.lineB.Sprite().scale);
		Assert.Equal(-38f, d.circleB.transform.localPosition.y);
		Run(2);
		Assert.Equal(58f, d.circleT.transform.localPosition.y);
		Assert.Equal(5800f, d.lineB.Sprite().scale.y);
		Run(3);
		Assert.Equal(48f, d.circleT.transform.localPosition.y);

		// En_Ch4_8 bobs once past standX, spinning, and starts over past limitX.
		Game.Reset();
		GameObject fish = Game.Put("Fish", null, -100f, 50f);
		En_Ch4_8 e = fish.AddComponent<En_Ch4_8>();
		e.limitX = 100f;
		e.startX = -100f;
		e.speedX = 10f;
		e.accY = 1f;
		e.accL = 2;
		Run(16);
		Assert.Equal(new Vector3(60f, 58f, 0f), fish.transform.position);
		Run(5);
		Assert.Equal(new Vector3(-100f, 50f, 0f), fish.transform.position);
		Assert.Equal(297f, fish.Z(), 2);
	}
}
