/*
 * xUnit tests of the menu levels. Each loads a level, checks the texts of its recorded GUI calls,
 * clicks buttons by their text and checks which level Engine.level names next. The score tests
 * write rows to PlayerPrefs and read them back from the saved file.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuShowsItsTitleAndButtonsThatLoadTheirLevels()
	{
		// Every button starts from a fresh main menu, since clicking one leaves it.
		foreach (var (button, level) in new[] { ("New Game", "sleepyscene"), ("Options", "optionsscene"), ("Stats", "scoremenuscene"), ("Help & About", "help&aboutscene") })
		{
			Start("mainmenu");
			Assert.Equal(new[] { "Escape Flying", "New Game", "Options", "Stats", "Help & About", "Quit" }, Texts);
			Click(button);
			Assert.Equal(level, Engine.level);
		}
		Start("mainmenu");
		Click("Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionsToggleHoldWhenOpenedAgainAndSoundOffStopsEveryScenesMusic()
	{
		Start("mainmenu");
		Click("Options");
		Frames();
		Assert.Equal(new[] { "Options Menu", "Sound", "Play Mode", "On", "Classic" }, Texts);
		// Each click flips a toggle: On becomes Off and Classic becomes Accelerometer. With sound
		// off, the options scene's own audio is stopped.
		Click("On");
		Click("Classic");
		Assert.False(Find("Options").audio.isPlaying);
		Press("escape");
		Assert.Equal("mainmenu", Engine.level);
		Frames();
		Click("Options");
		Frames();
		// Reopening the options shows the flipped values, so the settings outlive the level load.
		Assert.Equal(new[] { "Options Menu", "Sound", "Play Mode", "Off", "Accelerometer" }, Texts);
		// With sound off, no other level may start with audio playing.
		foreach (var level in Engine.levels.Keys.Where(level => level != "optionsscene").ToList())
		{
			Start(level);
			Assert.DoesNotContain(Engine.objects, o => o.audio && o.audio.isPlaying);
		}
	}

	[Fact]
	public void StatsOpensLocalScoresButNotTheMissingGlobalScores()
	{
		Start("scoremenuscene");
		// Console output is captured because Application.LoadLevel prints its error there for a
		// level that is not built, and the level does not change.
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		Click("Global Scores");
		Console.SetOut(console);
		Assert.Equal(("scoremenuscene", "Level 'globalscoremenu' couldn't be loaded"), (Engine.level, output.ToString().Trim()));
		Click("Local Scores");
		Assert.Equal("highscorescene", Engine.level);
		Start("scoremenuscene");
		Press("escape");
		Assert.Equal("mainmenu", Engine.level);
	}

	[Fact]
	public void HighScoresShowTheSavedRowsAndDashesWhereARowIsEmpty()
	{
		PlayerPrefs.SetString("Usernamefly1", "Ann");
		PlayerPrefs.SetInt("scorefly1", 900);
		PlayerPrefs.SetString("Usernamefly2", "Bob");
		PlayerPrefs.SetInt("scorefly2", 500);
		Start("highscorescene");
		// Rows with no saved name or score show "---" in both columns.
		Assert.Equal(new[] { "High Scores", "1.", "Ann", "900", "2.", "Bob", "500", "3.", "---", "---", "4.", "---", "---", "5.", "---", "---" }, Texts);
		Press("escape");
		Assert.Equal("scoremenuscene", Engine.level);
	}

	[Fact]
	public void HelpShowsItsTextAndEscapeGoesToTheMainMenu()
	{
		Start("help&aboutscene");
		Assert.Contains("Collect stars while flying to increase stamina of the bird.", Texts);
		Press("escape");
		Assert.Equal("mainmenu", Engine.level);
	}

	[Fact]
	public void AfterGameRefusesAnEmptyOrUntouchedNameThenRanksAndSavesTheScore()
	{
		// Fills all five rows with scores 500, 400, 300, 200 and 100.
		for (int row = 1; row <= 5; row++)
		{
			PlayerPrefs.SetString("Usernamefly" + row, "P" + row);
			PlayerPrefs.SetInt("scorefly" + row, 600 - 100 * row);
		}
		Mainflyscript.score = 350;
		Start("aftergamescene");
		Assert.Equal(new[] { "Your Score     350", "Continue", "Enter your name for high score" }, Texts);
		Click("Continue");
		// Continue is refused both for the untouched prompt and for an empty name; the field then
		// shows "".
		Engine.Type("");
		Click("Continue");
		Frames();
		Assert.Equal(new[] { "Your Score     350", "Continue", "" }, Texts);
		Engine.Type("Zed");
		Click("Continue");
		Frames();
		Assert.Equal(new[] { "Your Score     350", "Restart Game", "Main Menu", "Quit" }, Texts);
		Assert.Equal(("Zed", 350), (aftergameglobalscript.playerName, aftergameglobalscript.totalScore));
		Click("Main Menu");
		Assert.Equal("mainmenu", Engine.level);
		// Resetting the path drops the cached values, so the table below comes from the file that
		// Save wrote.
		PlayerPrefs.path = PlayerPrefs.path; // the next run reads the saved file
		Start("highscorescene");
		// 350 ranks third, pushing P3 and P4 down one row and P5's 100 off the table.
		Assert.Equal(new[] { "High Scores", "1.", "P1", "500", "2.", "P2", "400", "3.", "Zed", "350", "4.", "P3", "300", "5.", "P4", "200" }, Texts);
	}

	[Fact]
	public void RestartAndQuitAfterTheGameSaveTheTableToo()
	{
		// Quit leaves the level at aftergamescene but sets Engine.quit.
		foreach (var (button, level) in new[] { ("Restart Game", "sleepyscene"), ("Quit", "aftergamescene") })
		{
			// A fresh temporary file starts each pass with an empty table, so Ann's 10 lands in
			// the first row.
			PlayerPrefs.path = Path.GetTempFileName();
			Mainflyscript.score = 10;
			Start("aftergamescene");
			Engine.Type("Ann");
			Click("Continue");
			Frames();
			Click(button);
			Assert.Equal(level, Engine.level);
			PlayerPrefs.path = PlayerPrefs.path;
			Assert.Equal(("Ann", 10), (PlayerPrefs.GetString("Usernamefly1"), PlayerPrefs.GetInt("scorefly1")));
		}
		Assert.True(Engine.quit);
	}
}
