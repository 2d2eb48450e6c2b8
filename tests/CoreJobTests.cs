/*
 * Runs the simpler scripts in small scenes, half a second a frame, and checks positions, angles,
 * scales, activity, parenting and destruction against numbers worked out from the frame count.
 * SceneTest.Run steps every frame by 0.5, so Time.time after n frames is 0.5 n.
 */
using System;
using UnityEngine;
using Xunit;

public class CoreJobTests : SceneTest
{
	[Fact]
	public void Ajir3DFXActivateSwitchesTheAjirChildrenWithItself()
	{
		GameObject ajir = Make("ajir", tag: "Ajir");
		GameObject child = Make("fx", parent: ajir.transform);
		child.SetActive(false);
		Ajir_3DFX_Activate activator = Add<Ajir_3DFX_Activate>();
		Run(1);
		Assert.True(child.activeSelf);
		// Host.running is true after Run, so SetActive fires OnDisable at once and the child's
		// state is checked with no further frame.
		activator.gameObject.SetActive(false);
		Assert.False(child.activeSelf);
	}

	[Fact]
	public void AjirRotateTurnsAboutZBySpeedEachFrame()
	{
		Ajir_Rotate rotate = Add<Ajir_Rotate>();
		rotate.Speed = 5;
		Run(3);
		// Three frames at a Speed of 5 give 15 degrees, a step per frame not scaled by deltaTime,
		// which would give 7.5.
		Assert.Equal(15, rotate.transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void RotateRandomSwaysAboutItsRandomOffsetsAndPulsesItsScale()
	{
		Rotate_Random rotate = Add<Rotate_Random>();
		rotate.MaxXangle = rotate.MaxYangle = rotate.MaxZangle = 10;
		rotate.ScaleRandom = 2;
		Run(1);
		// After one frame Time.time is 0.5, so the expected angle is 10 × sin(0.5) plus the
		// offset, and the y scale 1 + 2 × sin(0.5).
		float sin = (float)Math.Sin(0.5);
		Assert.InRange(rotate.Xoffset, 0, 9);
		Assert.Equal(10 * sin + rotate.Xoffset, rotate.transform.localEulerAngles.x, 3);
		Assert.Equal(10 * sin + rotate.Zoffset, rotate.transform.localEulerAngles.z, 3);
		Assert.Equal(1 + 2 * sin, rotate.transform.localScale.y, 4);
	}

	[Fact]
	public void DestroyThisByTimeDestroysItsObjectOnceTheTimeHasPassed()
	{
		DestroyThis_ByTime timed = Add<DestroyThis_ByTime>();
		timed.TimeDestroy = 1;
		Run(2);
		Assert.True(timed.gameObject);
		// At 1.0 s, after two frames, the object stands; the third frame, at 1.5 s, ends with it
		// gone, since Destroy acts only at the frame's end.
		Run(1);
		Assert.False(timed.gameObject);
	}

	[Fact]
	public void GroundCollisionFollowsItsTargetOrElseThePlayerOnXAndZ()
	{
		Make("player", new Vector3(1, 2, 3), tag: "Player");
		GroundCollision_MoveByPlayer onPlayer = Add<GroundCollision_MoveByPlayer>();
		GroundCollision_MoveByPlayer onTarget = Add<GroundCollision_MoveByPlayer>();
		onTarget.TargetPos = Make("target", new Vector3(-4, 0, 7)).transform;
		onPlayer.transform.position = onTarget.transform.position = new Vector3(0, 9, 0);
		Run(1);
		// Only x and z follow the player or target; y keeps the 9 it started at.
		Assert.Equal(new Vector3(1, 9, 3), onPlayer.transform.position);
		Assert.Equal(new Vector3(-4, 9, 7), onTarget.transform.position);
	}

	[Fact]
	public void SkyKeepsOnItsPlayerOnXAndZAndStaysWithoutOne()
	{
		Sky_KeepPosOnPlayer sky = Add<Sky_KeepPosOnPlayer>();
		Sky_KeepPosOnPlayer idle = Add<Sky_KeepPosOnPlayer>();
		sky.PlayerPos = Make("player", new Vector3(5, 1, -2)).transform;
		sky.transform.position = idle.transform.position = new Vector3(0, 50, 0);
		Run(1);
		Assert.Equal(new Vector3(5, 50, -2), sky.transform.position);
		Assert.Equal(new Vector3(0, 50, 0), idle.transform.position);
	}

	[Fact]
	public void DisableGameObjectsSwitchesOffItsObjectsOrItselfAfterTheDelayEachEnable()
	{
		Disable_GameObjects disabler = Add<Disable_GameObjects>();
		GameObject target = Make("target");
		disabler.Objects = new[] { target };
		disabler.DelayTime = 0.5f;
		Disable_GameObjects self = Add<Disable_GameObjects>();
		self.Objects = new GameObject[0];
		self.DelayTime = 0.5f;
		Run(1);
		Assert.True(target.activeSelf && self.gameObject.activeSelf);
		// At 1.0 s both are off; the one with an empty list switches itself off.
		Run(1);
		Assert.False(target.activeSelf);
		Assert.False(self.gameObject.activeSelf);
		// While the host runs this calls OnEnable at once, restarting the half-second delay, so
		// the object holds one frame and is off after two.
		self.gameObject.SetActive(true);
		Run(1);
		Assert.True(self.gameObject.activeSelf);
		Run(1);
		Assert.False(self.gameObject.activeSelf);
	}

	[Fact]
	public void AttachToEnemyParentsItselfToTheEnemyAfterFourSeconds()
	{
		GameObject enemy = Make("enemy", tag: "Enemy");
		Attach_ToEnemy attach = Add<Attach_ToEnemy>();
		Run(8);
		Assert.Null(attach.transform.parent);
		// Counting from the first frame at 0.5 s, four seconds end at 4.5 s, the ninth frame.
		Run(1);
		Assert.Same(enemy.transform, attach.transform.parent);
	}

	[Fact]
	public void UnParentChildrenMovesEverythingUnderItToItsParentAFrameAfterStart()
	{
		GameObject holder = Make("holder");
		UnParentChildren unparent = Add<UnParentChildren>();
		unparent.transform.parent = holder.transform;
		GameObject child = Make("child", parent: unparent.transform);
		GameObject grandChild = Make("grandChild", parent: child.transform);
		Run(1);
		Assert.Same(unparent.transform, child.transform.parent);
		// A frame after Start the child and the grandchild both hang straight under the holder.
		Run(1);
		Assert.Same(holder.transform, child.transform.parent);
		Assert.Same(holder.transform, grandChild.transform.parent);
	}
}
