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
		Frames(10);
		Assert.Equal(11, MainScript.score);
		Assert.Equal((10f, -10f), (Find("Tunnel").transform.rotation.eulerAngles.z, Find("Player").transform.rotation.eulerAngles.y));
		Assert.Equal(1.1f, Script<OffsetScript>("Background").mat[0].GetVector("_QOffset").x, 3);
	}

	[Fact]
	public void TheEnemyComesAfter800FramesAndItsBulletsBringTheRobotDown()
	{
		Start("sleepyscene", robot: true);
		Frames(798);
		Assert.Null(Find("Enemy(Clone)"));
		Frames();
		var enemy = Find("Enemy(Clone)").transform;
		Frames(100);
		Assert.Equal(1.5f, (float)System.Math.Sqrt(enemy.position.x * enemy.position.x + enemy.position.y * enemy.position.y), 3);
		Assert.Equal(3, Engine.objects.Count(o => o.name == "EnemyBullet(Clone)"));
		FramesUntil(() => MainScript.playerhealth < 200);
		Frames();
		Assert.Equal((150, "Damage"), (MainScript.playerhealth, ((Animation)Find("Player").GetComponent(typeof(Animation))).playing));
		MainScript.playerhealth = 50;
		FramesUntil(() => robotscript.playing);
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
		Engine.Background();
		Frames(10);
		Assert.Equal((1, 0f), (MainScript.score, Time.timeScale));
		Assert.Equal(new[] { "Pause Menu", "Resume", "Restart", "Main Menu" }, Texts);
		Click("Resume");
		Frames();
		Assert.Equal(2, MainScript.score);
		Press("escape");
		Click("Restart");
		Assert.Equal(("sleepyscene", 0, 1f), (Engine.level, MainScript.score, Time.timeScale));
		Frames();
		Press("escape");
		Click("Main Menu");
		Assert.Equal(("mainmenu", 1f), (Engine.level, Time.timeScale));
	}
}
