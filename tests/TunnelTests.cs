/*
 * Each test plays "sleepyscene" with the robot flag through Play's frame helpers, then checks
 * static game state on MainScript, enemyscript and robotscript, plus scene objects looked up by
 * their clone names. The enemy and game-over tests steer with DodgeFrame, which holds at most one
 * turn key across frames through the turning field. This keeps obstacles away from the robot so
 * that the outcome under test comes from bullets or waiting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TunnelTests : Play
{
	[Fact]
	public void ScoreCountsAndLeftTurnsTheTunnelAndTheRobotOverTheMovingBackground()
	{
		Start("sleepyscene", robot: true);
		Engine.Press("left");
		// Start already ran one frame, so eleven frames give score 11, which is one point per
		// frame.
		Frames(10);
		Assert.Equal(11, MainScript.score);
		// Ten held frames of left turn the tunnel by +10 degrees and the player by -10, one degree
		// per frame each.
		Assert.Equal((10f, -10f), (Find("Tunnel").transform.rotation.eulerAngles.z, Find("Player").transform.rotation.eulerAngles.y));
		// After eleven frames the offset is 1.1, that is 0.1 per frame.
		Assert.Equal(1.1f, Script<OffsetScript>("Background").mat[0].GetVector("_QOffset").x, 3);
	}

	[Fact]
	public void TheBackgroundOffsetMovesDiagonallyAndBouncesInBoth()
	{
		Start("sleepyscene", robot: true);
		var background = Script<OffsetScript>("Background");
		// With the start frame this makes 20 frames, so at 0.1 per frame both axes read 2.
		Frames(19);
		var offset = background.mat[5].GetVector("_QOffset");
		Assert.Equal(2f, offset.x, 3);
		Assert.Equal(2f, offset.y, 3);
		Frames(100);
		Assert.Equal((-0.2f, -0.2f), (background.direction, background.direction2));
	}

	[Fact]
	public void TheEnemyComesAfter800FramesAndItsBulletsBringTheRobotDown()
	{
		Start("sleepyscene", robot: true);
		// 1 + 798 = 799 frames have run, one short of the spawn.
		Frames(798);
		Assert.Null(Find("Enemy(Clone)"));
		Frames();
		var enemy = Find("Enemy(Clone)").transform;
		Frames();
		// The bullet's first frame places it at the enemy's position.
		var bullet = Find("EnemyBullet(Clone)").transform; // fired at the enemy
		Assert.Equal((enemy.position.x, enemy.position.y), (bullet.position.x, bullet.position.y));
		Frames(99);
		// The enemy settles 1.5 units from the tunnel axis, measured in x and y only.
		Assert.Equal(1.5f, (float)System.Math.Sqrt(enemy.position.x * enemy.position.x + enemy.position.y * enemy.position.y), 3);
		Assert.Equal(3, Engine.objects.Count(o => o.name == "EnemyBullet(Clone)"));
		FramesUntil(() => MainScript.playerhealth < 200);
		Frames();
		Assert.Equal((150, "Damage"), (MainScript.playerhealth, ((Animation)Find("Player").GetComponent(typeof(Animation))).playing));
		// The first hit took 200 down to 150, so one more 50-point hit from 50 reaches exactly 0.
		MainScript.playerhealth = 50;
		// Dodging keeps obstacles from ending the game, so only bullets can set
		// robotscript.playing.
		for (int i = 0; i < 1000 && !robotscript.playing; i++)
			DodgeFrame();
		Assert.Equal(0, MainScript.playerhealth);
		FramesUntil(() => Find("Explosion(Clone)") != null, 100);
		FramesUntil(() => Engine.level == "aftergamescene", 100);
	}

	[Fact]
	public void AnObstacleReachingTheRobotEndsTheGame()
	{
		Start("sleepyscene", robot: true);
		Object.Instantiate(Script<MainScript>("GameController").obstacle1, new Vector3(0, 0, 5), Quaternion.Euler(180, 0, 0));
		FramesUntil(() => robotscript.playing, 100);
		FramesUntil(() => Engine.level == "aftergamescene", 100);
	}

	[Fact]
	public void ThePauseMenuResumesRestartsOrLeaves()
	{
		Start("sleepyscene", robot: true);
		// While in the background, ten frames leave score at 1 and timeScale at 0.
		Engine.Background();
		Frames(10);
		Assert.Equal((1, 0f), (MainScript.score, Time.timeScale));
		Assert.Equal(new[] { "Pause Menu", "Resume", "Restart", "Main Menu" }, Texts);
		Click("Resume");
		Frames();
		Assert.Equal(2, MainScript.score);
		Press("escape");
		Click("Restart");
		// Restart resets score and timeScale before any frame runs.
		Assert.Equal(("sleepyscene", 0, 1f), (Engine.level, MainScript.score, Time.timeScale));
		Frames();
		Press("escape");
		Click("Main Menu");
		Assert.Equal(("mainmenu", 1f), (Engine.level, Time.timeScale));
	}

	[Fact]
	public void CoinsReachingTheRobotGiveBulletsAndTheGroupCountedOffBringsTheNext()
	{
		Start("sleepyscene", robot: true);
		FramesUntil(() => Find("Collectible(Clone)") != null);
		MainScript.collectibleangle = 270; // this group comes at the robot's side
		// coinswrap reaching 0 marks the group as counted off. With the group at the robot's side,
		// all five coins score.
		FramesUntil(() => MainScript.coinswrap == 0);
		Assert.Equal(5, MainScript.coins);
		Assert.Contains("Bullets : 5", Texts);
		FramesUntil(() => Find("Collectible(Clone)") != null, 300);
		Assert.Equal(15f, Find("Collectible(Clone)").transform.position.z); // where the first group began
	}

	[Fact]
	public void CoinsThatPassTheRobotGiveNothingAndStillBringTheNextGroup()
	{
		Start("sleepyscene", robot: true);
		FramesUntil(() => Find("Collectible(Clone)") != null);
		MainScript.collectibleangle = 90; // the far side
		FramesUntil(() => MainScript.coinswrap == 0);
		Assert.Equal(0, MainScript.coins);
		FramesUntil(() => Find("Collectible(Clone)") != null, 300);
	}

	[Fact]
	public void ThreeSpheresDestroyTheEnemyAndANewOneComes800FramesLater()
	{
		Start("sleepyscene", robot: true);
		// The counter spawns the enemy when it reaches 800, so 799 spawns it on the next frame.
		Script<MainScript>("GameController").enemycounter = 799; // the enemy comes at once
		MainScript.coins = 3; // three coins collected
		Frames();
		foreach (int health in new[] { 100, 50, 0 })
		{
			FramesUntil(() => enemyscript.angle == 124); // a sphere fired now meets the enemy on the robot's side
			Press("up");
			FramesUntil(() => MainScript.enemyhealth == health, 100);
		}
		Assert.Equal(0, MainScript.coins);
		Assert.Null(Find("Enemy(Clone)"));
		int frames = 0;
		// The loop stops at the first frame the enemy exists. Up to 900 frames are allowed, so a
		// late spawn fails the assertion rather than the loop.
		for (; frames < 900 && Find("Enemy(Clone)") == null; frames++)
			DodgeFrame();
		Assert.Equal(800, frames);
	}

	[Fact]
	public void SegmentsPassingTheRobotLayNewOnesAfterTheLastAndObstacles()
	{
		Start("sleepyscene", robot: true);
		var first = Find("Cylinder(Clone)");
		// A destroyed Unity object compares as false, so !first waits for its removal.
		FramesUntil(() => !first, 200);
		Frames();
		var segments = Engine.objects.Where(o => o.name == "Cylinder(Clone)" || o.name == "Pipe(Clone)").Select(o => o.transform.position.z).ToList();
		Assert.Equal((15, segments.Max()), (segments.Count, segments.Last()));
		FramesUntil(() => Find("Obstacle1(Clone)") != null && Find("Obstacle2(Clone)") != null, 1000);
	}

	/// <summary>
	/// Holds the key this test is pressing, or null when no key is held.
	/// </summary>
	string turning;

	// One frame, turning the tunnel away from an obstacle about to reach the robot, as a player would.
	void DodgeFrame()
	{
		// Picks the nearest obstacle with z between -6 and 1.5 that lies within 50 degrees of the
		// robot's side.
		var near = Engine.objects.Where(o => o.name.StartsWith("Obstacle") && o.transform.position.z < 1.5f && o.transform.position.z > -6)
			.OrderBy(o => o.transform.position.z).FirstOrDefault(o => System.Math.Abs(Side(o)) < 50);
		// left turns Obstacle1 toward smaller angles and Obstacle2 toward larger ones
		string key = near == null ? null : (Side(near) <= 0) == (near.name == "Obstacle1(Clone)") ? "left" : "right";
		// Keys only change when the wanted direction changes: the old key is released before the
		// new one is pressed.
		if (key != turning)
		{
			if (turning != null)
				Engine.Release(turning);
			if (key != null)
				Engine.Press(key);
			turning = key;
		}
		Frames();
	}

	// How far the obstacle's collider is turned from the robot's side, in degrees.
	static float Side(GameObject obstacle) => (obstacle.transform.rotation.eulerAngles.z % 360 + 540) % 360 - 180;
}
