/*
 * xUnit tests drive the flying game frame by frame. They read Mainflyscript's statics, the live
 * objects' transforms and the GUI calls recorded on the last screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FlyingTests : Play
{
	[Fact]
	public void ScoreRisesEachFrameAndHealthDrainsToTheAfterGame()
	{
		Start("sleepyscene");
		Frames(99);
		Assert.Equal(100, Mainflyscript.score);
		Assert.InRange(Mainflyscript.playerhealth, 170, 190);
		// The health bar is the first texture drawn, and its width equals playerhealth.
		Assert.Equal(Mainflyscript.playerhealth, Engine.screen.First(c => c.kind == "texture").rect.width);
		FramesUntil(() => Engine.level == "aftergamescene");
		Assert.Equal(0, Mainflyscript.playerhealth);
	}

	[Fact]
	public void StarsFallInPairsAndObstaclesWrapToTheTop()
	{
		Start("sleepyscene");
		var pair = Engine.objects.Where(o => o.name == "Star(Clone)").ToList();
		Assert.Equal(2, pair.Count);
		// Waits until a second pair of stars has spawned, then checks that the first pair has
		// fallen below y 3.
		FramesUntil(() => Engine.objects.Count(o => o.name == "Star(Clone)") == 4);
		Assert.All(pair, star => Assert.True(star.transform.position.y < 3));
		var shock = Find("Shock(Clone)").transform;
		float x = shock.position.x, y = shock.position.y;
		// A rise in y means the obstacle has wrapped to the top. It must land between 125 and 148
		// and stay on the same side of x 0.
		FramesUntil(() => shock.position.y > y);
		Assert.InRange(shock.position.y, 125, 148);
		Assert.Equal(x > 0, shock.position.x > 0);
	}

	[Fact]
	public void TheBirdMovesAndTiltsWithKeysOuterTouchesAndTiltWhileTheWingsFlap()
	{
		Start("sleepyscene");
		var bird = Find("Bird").transform;
		Engine.Press("left");
		Frames(10);
		// Ten frames with left held leave x at -5 and a z tilt of 10. After release the tilt
		// returns to 0 but x stays.
		Assert.Equal((-5f, 10f), (bird.position.x, bird.rotation.eulerAngles.z));
		Engine.Release("left");
		Frames(10);
		Assert.Equal((-5f, 0f), (bird.position.x, bird.rotation.eulerAngles.z));
		// A touch at 700 of the 800-pixel screen width brings x from -5 back to 0, and the touch
		// at 400, in the middle, must leave it there.
		Engine.Touch(700, 300, TouchPhase.Began);
		Frames(10);
		Engine.Touch(700, 300, TouchPhase.Ended);
		Engine.Touch(400, 300, TouchPhase.Began);
		Frames(10);
		Assert.Equal(0f, bird.position.x);
		// Mode 1 steers by tilt: 0.5 held for four frames moves x to 2.
		optionsscript.mode = 1;
		Engine.Tilt(0.5f);
		Frames(4);
		Assert.Equal(2f, bird.position.x);
		var wing = Find("LeftWing").transform;
		var angles = new List<float>();
		for (int i = 0; i < 30; i++)
		{
			Frames();
			angles.Add(wing.rotation.eulerAngles.y);
		}
		// Over 30 frames the left wing's y angle swings between -42 and 0.
		Assert.Equal((-42f, 0f), (angles.Min(), angles.Max()));
	}

	[Fact]
	public void EscapeOrBackgroundPausesAndThePauseMenuResumesRestartsOrLeaves()
	{
		Start("sleepyscene");
		Press("escape");
		int health = Mainflyscript.playerhealth, score = Mainflyscript.score;
		Frames(30);
		// While paused, timeScale is 0 and neither health nor score changes.
		Assert.Equal((0f, health, score), (Time.timeScale, Mainflyscript.playerhealth, Mainflyscript.score));
		Assert.Equal(new[] { "Pause Menu", "Resume", "Restart", "Main Menu" }, Texts);
		Click("Resume");
		Frames();
		// One frame after Resume raises the score by one.
		Assert.Equal(score + 1, Mainflyscript.score);
		Engine.Background();
		Frames();
		// Going to the background pauses the game just as escape does.
		Assert.Equal((score + 1, 0f), (Mainflyscript.score, Time.timeScale));
		Click("Restart");
		Assert.Equal(("sleepyscene", 0, 1f), (Engine.level, Mainflyscript.score, Time.timeScale));
		Frames();
		Press("escape");
		Click("Main Menu");
		Assert.Equal(("mainmenu", 1f), (Engine.level, Time.timeScale));
	}

	[Fact]
	public void EachBandHoldsOneSlowObstacleOnEachSide()
	{
		Start("sleepyscene");
		var main = Script<Mainflyscript>("GameController");
		// Each of the six bands must hold exactly one ShockStone clone.
		foreach (var band in new[] { main.holderArrayl1, main.holderArrayr1, main.holderArrayl2, main.holderArrayr2, main.holderArrayl3, main.holderArrayr3 })
			Assert.Single(band, shock => shock.name == "ShockStone(Clone)");
	}
}
