/*
 * Builds single game parts by hand, outside any scene: the missile pool with the two launchers
 * that fire from it, the laser switch with its glow, the star, the starter, the phase activator
 * and the iOS Facebook loader. Each test resets the engine, places objects with Game.Put, sets
 * their public fields, then runs a counted number of frames and checks positions, layers, sprite
 * colors and active flags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PartTests {
	/// <summary>
	/// Hidden missiles are inactive, so this counts the ones in flight.
	/// </summary>
	static int Flying (En_Ch4_MissileManager mm) {
		return mm.missile.Count(m => m.activeInHierarchy);
	}

	/// <summary>
	/// The prefab goes through EngineHost.Asset so the manager can make copies of it; missileLimit
	/// holds one pool size per stage.
	/// </summary>
	static En_Ch4_MissileManager Missiles (int[] missileLimit) {
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject prefab = Game.Put("En_Ch4_Missile");
		prefab.AddComponent<En_Ch4_Missile>();
		En_Ch4_MissileManager mm = new GameObject("MissileManager").AddComponent<En_Ch4_MissileManager>();
		mm.En_Ch4_Missile = EngineHost.Asset(prefab);
		mm.missileLimit = missileLimit;
		return mm;
	}

	[Fact]
	public void MissilePoolBurstsAndPairs () {
		// The pool is sized by the stage; En_Ch4_4 fires bursts of shotCount, LCT apart, then rests GCT.
		Game.Reset(("Selected_Stage", 2));
		// Selected_Stage 2 takes the second entry, so the pool holds 4 missiles.
		En_Ch4_MissileManager mm = Missiles(new[] { 2, 4 });
		GameObject launcher = Game.Put("Launcher", null, 100f, 0f);
		En_Ch4_4 a = launcher.AddComponent<En_Ch4_4>();
		a.speedX = 10f;
		a.limitX = 300;
		a.shotCount = 3;
		a.LCT = 5;
		a.GCT = 20;
		EngineHost.Run(11);
		Assert.Equal(4, mm.missile.Length);
		Assert.Equal(3, Flying(mm));
		// 110 past the launcher's x of 100, matching 11 frames at speedX 10.
		Assert.Equal(new Vector3(210f, 0f, -3f), mm.missile[0].transform.position);
		// A missile hides at its limit.
		EngineHost.Run(9);
		// By frame 20 it has covered 200, reaching limitX 300, so it hides.
		Assert.False(mm.missile[0].activeInHierarchy);
		EngineHost.Run(11);
		Assert.Equal(0, Flying(mm));
		EngineHost.Run(1);
		// Slot 0 is used again for the next burst, starting 10 past the launcher.
		Assert.Equal(new Vector3(110f, 0f, -3f), mm.missile[0].transform.position);

		// En_Ch4_5 fires pairs, turned with it, every LCT frames while it waits open.
		Game.Reset(("Selected_Stage", 1));
		// Stage 1 takes the first entry, a pool of 8.
		mm = Missiles(new[] { 8 });
		GameObject emitter = Game.Put("Emitter");
		// Turned 90 degrees, so a missile's mSpeedX of 5 becomes a speedY of plus or minus 5.
		emitter.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
		En_Ch4_5 b = emitter.AddComponent<En_Ch4_5>();
		b.circleT = Game.Put("CircleT", emitter.transform);
		b.circleB = Game.Put("CircleB", emitter.transform);
		b.line = Game.Put("Line", emitter.transform);
		b.speedOpen = 10f;
		b.limitY = 58;
		b.waitTimeO = 10;
		b.waitTimeC = 5;
		b.LCT = 3;
		b.mSpeedX = 5f;
		EngineHost.Run(3);
		Assert.Equal(0, Flying(mm));
		// The circles are open at limitY 58 and the line stretched to 5800, yet nothing has fired.
		Assert.Equal(5800f, b.line.Sprite().scale.y);
		EngineHost.Run(1);
		Assert.Equal(2, Flying(mm));
		Assert.Equal(5f, mm.missile[0].GetComponent<En_Ch4_Missile>().speedY, 4);
		Assert.Equal(-5f, mm.missile[1].GetComponent<En_Ch4_Missile>().speedY, 4);
		EngineHost.Run(9);
		Assert.Equal(6, Flying(mm));
		EngineHost.Run(10);
		// Three pairs in flight, and no more over the next ten frames.
		Assert.Equal(6, Flying(mm));
		// Moving along y, they hide once they leave the top or bottom of the screen.
		EngineHost.Run(80);
		Assert.All(mm.missile.Where(m => m.activeInHierarchy), m => Assert.InRange(m.transform.position.y, -485f, 485f));
	}

	[Fact]
	public void LaserSwitchGrowsLaserThenPulsesGlow () {
		Game.Reset();
		GameObject button = Game.Put("Switch");
		button.Sprite().spriteNames.AddRange(new[] { "En_Ch4_7_On", "En_Ch4_7_Off" });
		En_Ch4_7 s = button.AddComponent<En_Ch4_7>();
		s.Laser = Game.Put("Laser");
		s.Laser.Sprite().scale = new Vector3(3000f, 1f, 1f);
		s.Effect = Game.Put("Glow");
		s.Effect.AddComponent<En_Ch4_7_Effect>();
		s.E1 = Game.Put("E1");
		s.E2 = Game.Put("E2");
		EngineHost.Run(1);
		Assert.Equal("En_Ch4_7_Off", button.Sprite().spriteNames[button.Sprite().spriteId]);
		Assert.False(s.Laser.activeInHierarchy);
		Assert.Equal(0.5f, s.E1.Sprite().color.a);

		// ChagneState switches the laser on: the on sprite, E2 fully opaque and the laser growing
		// from small back toward its scale of 3000.
		s.ChagneState();
		Assert.Equal("En_Ch4_7_On", button.Sprite().spriteNames[button.Sprite().spriteId]);
		Assert.Equal(1f, s.E2.Sprite().color.a);
		EngineHost.Run(11);
		Assert.InRange(s.Laser.Sprite().scale.x, 1f, 2999f);
		// The glow waits until the laser is at full length.
		Assert.False(s.Effect.activeInHierarchy);
		EngineHost.Run(1);
		Assert.Equal(3000f, s.Laser.Sprite().scale.x);
		Assert.True(s.Effect.activeInHierarchy);
		// The glow pulses up 0.08 a frame to 0.7, then down 0.02 a frame.
		EngineHost.Run(11);
		float peak = s.Effect.Sprite().color.a;
		Assert.InRange(peak, 0.7f, 0.78f);
		EngineHost.Run(1);
		Assert.Equal(peak - 0.02f, s.Effect.Sprite().color.a, 4);

		// Switching off hides the laser and the glow at once and dims E2 to 0.5.
		s.ChagneState();
		Assert.False(s.Laser.activeInHierarchy);
		Assert.False(s.Effect.activeInHierarchy);
		Assert.Equal(0.5f, s.E2.Sprite().color.a);
	}

	[Fact]
	public void StarSpinsThenDriftsUpAndFades () {
		Game.Reset();
		GameObject star = Game.Put("Star");
		StarScript s = star.AddComponent<StarScript>();
		EngineHost.Run(5);
		// Before StartAnimation it spins 2 degrees a frame.
		Assert.Equal(10f, star.Z(), 2);
		s.StartAnimation();
		// Once animating it moves to layer 8, drifts up and fades, and stops spinning, keeping the
		// 10 degrees it had.
		Assert.Equal(8, star.layer);
		EngineHost.Run(30);
		Assert.Equal(30f, star.transform.position.y);
		Assert.Equal(0.5f, star.Sprite().color.a, 4);
		EngineHost.Run(40);
		Assert.InRange(star.transform.position.y, 60f, 61f);
		Assert.Equal(10f, star.Z(), 2);
	}

	[Fact]
	public void StarterSlidesAwayOnceAnimated () {
		Game.Reset();
		GameObject starter = Game.Put("Starter");
		Starter s = starter.AddComponent<Starter>();
		EngineHost.Run(5);
		Assert.Equal(0f, starter.transform.position.x);
		s.isAni = true;
		EngineHost.Run(129);
		// 129 frames at 3 a frame from x 0; the next frame deactivates it.
		Assert.Equal(-387f, starter.transform.position.x);
		Assert.True(starter.activeInHierarchy);
		EngineHost.Run(1);
		Assert.False(starter.activeInHierarchy);
	}

	[Fact]
	public void ActivatorKeepsFirstTwoPhasesAndRemovesItself () {
		Game.Reset();
		for (int i = 1; i <= 4; i++) {
			Game.Put("Phase" + i);
		}
		GameObject holder = new GameObject("Activator");
		// Four empty slots; the phases are found by name, not given.
		holder.AddComponent<ObjectActivator>().phase = new GameObject[4];
		EngineHost.Run(1);
		Assert.NotNull(GameObject.Find("Phase4"));
		EngineHost.Run(1);
		Assert.NotNull(GameObject.Find("Phase2"));
		Assert.Null(GameObject.Find("Phase3"));
		Assert.Null(GameObject.Find("Phase4"));
		Assert.Null(holder.GetComponent<ObjectActivator>());
	}

	[Fact]
	public void IOSLoaderHandsTheOneIOSFacebookToTheSDK () {
		Game.Reset();
		GameObject holder = new GameObject("Loader");
		holder.AddComponent<Facebook.IOSFacebookLoader>();
		EngineHost.Run(1);
		Facebook.IOSFacebook first = Assert.IsType<Facebook.IOSFacebook>(FB.FacebookImpl);
		Assert.Null(holder.GetComponent<Facebook.IOSFacebookLoader>());
		new GameObject("Loader").AddComponent<Facebook.IOSFacebookLoader>();
		EngineHost.Run(1);
		// A second loader must not replace the IOSFacebook handed over first.
		Assert.Same(first, FB.FacebookImpl);
	}
}
