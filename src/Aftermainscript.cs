/*
 * Runs the post-game screen for a five-slot high score table kept in PlayerPrefs. Awake loads the
 * stored names and scores. Start ranks Mainflyscript.score into the table and records the slot it
 * took in i. OnGUI then asks for a name for that slot, and after that shows Restart, Main Menu and
 * Quit buttons, each of which saves the table before leaving. All of these share the same fields,
 * so Start must run after Awake and before the first OnGUI pass. Update keeps the background audio
 * in step with optionsscript.soundoff.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Aftermainscript : MonoBehaviour
{
	public GUISkin myguiskin;
	/// <summary>
	/// Holds what the text field is editing. It starts as the placeholder prompt, which OnGUI will
	/// not accept as a name.
	/// </summary>
	public string textFieldString;
	/// <summary>
	/// An unchanged copy of the prompt, compared with the typed name so that the prompt itself can
	/// never be stored.
	/// </summary>
	public string textFieldStringcopy;
	public string empty;
	/// <summary>
	/// True while the score-and-name step is shown; once it is false, OnGUI switches to the
	/// navigation buttons.
	/// </summary>
	public bool firsttime;
	public bool keypressed;
	/// <summary>
	/// The table slot (0 to 4) that Start placed the new score in, or -1 when the score did not
	/// place.
	/// </summary>
	public int i;
	/// <summary>
	/// score1 to score5 and textFieldString1 to textFieldString5 form the ranked table, highest
	/// first, with each name paired to the score of the same number.
	/// </summary>
	public int score1;
	public int score2;
	public int score3;
	public int score4;
	public int score5;
	public string textFieldString1;
	public string textFieldString2;
	public string textFieldString3;
	public string textFieldString4;
	public string textFieldString5;

	public Aftermainscript() 
	{
		textFieldString = "Enter your name for high score";
		textFieldStringcopy = "Enter your name for high score";
		empty = string.Empty;
		textFieldString1 = "Enter your name for high score";
		textFieldString2 = "Enter your name for high score";
		textFieldString3 = "Enter your name for high score";
		textFieldString4 = "Enter your name for high score";
		textFieldString5 = "Enter your name for high score";
	}

	public virtual void Awake() 
	{
		// Only the first name key is checked. When it is absent, the placeholder names and zero
		// scores stay, so any positive score takes slot 1.
		if (PlayerPrefs.HasKey("Usernamefly1")) {
			getUserPrefs();
		}
	}

	public virtual void getUserPrefs() 
	{
		textFieldString1 = PlayerPrefs.GetString("Usernamefly1");
		textFieldString2 = PlayerPrefs.GetString("Usernamefly2");
		textFieldString3 = PlayerPrefs.GetString("Usernamefly3");
		textFieldString4 = PlayerPrefs.GetString("Usernamefly4");
		textFieldString5 = PlayerPrefs.GetString("Usernamefly5");
		score1 = PlayerPrefs.GetInt("scorefly1");
		score2 = PlayerPrefs.GetInt("scorefly2");
		score3 = PlayerPrefs.GetInt("scorefly3");
		score4 = PlayerPrefs.GetInt("scorefly4");
		score5 = PlayerPrefs.GetInt("scorefly5");
	}

	public virtual void saveUserPrefs() 
	{
		PlayerPrefs.SetString("Usernamefly1", textFieldString1);
		PlayerPrefs.SetString("Usernamefly2", textFieldString2);
		PlayerPrefs.SetString("Usernamefly3", textFieldString3);
		PlayerPrefs.SetString("Usernamefly4", textFieldString4);
		PlayerPrefs.SetString("Usernamefly5", textFieldString5);
		PlayerPrefs.SetInt("scorefly1", score1);
		PlayerPrefs.SetInt("scorefly2", score2);
		PlayerPrefs.SetInt("scorefly3", score3);
		PlayerPrefs.SetInt("scorefly4", score4);
		PlayerPrefs.SetInt("scorefly5", score5);
		// Writes the ten keys to storage now.
		PlayerPrefs.Save();
	}

	public virtual void Start() 
	{
		firsttime = true;
		keypressed = false;
		i = -1;
		robotscript.playing = false;
		// The comparisons are strict, so a score equal to a slot's score does not beat it. Each
		// branch shifts the lower slots down one place, drops slot 5, and then writes the new
		// score. Example: with a table of 50, 40, 30, 20, 10 and a score of 35, the first two
		// tests fail and score3 < 35 passes. Then 30 and 20 move to slots 4 and 5, 10 is dropped,
		// 35 goes into slot 3 and i becomes 2.
		if (score1 < Mainflyscript.score) {
			score5 = score4;
			score4 = score3;
			score3 = score2;
			score2 = score1;
			textFieldString5 = textFieldString4;
			textFieldString4 = textFieldString3;
			textFieldString3 = textFieldString2;
			textFieldString2 = textFieldString1;
			// The slot's name is not replaced here. It keeps the previous holder's name until
			// OnGUI overwrites it from the text field.
			score1 = Mainflyscript.score;
			i = 0;
		}
		else if (score2 < Mainflyscript.score) {
			score5 = score4;
			score4 = score3;
			score3 = score2;
			textFieldString5 = textFieldString4;
			textFieldString4 = textFieldString3;
			textFieldString3 = textFieldString2;
			score2 = Mainflyscript.score;
			i = 1;
		}
		else if (score3 < Mainflyscript.score) {
			score5 = score4;
			score4 = score3;
			textFieldString5 = textFieldString4;
			textFieldString4 = textFieldString3;
			score3 = Mainflyscript.score;
			i = 2;
		}
		else if (score4 < Mainflyscript.score) {
			score5 = score4;
			textFieldString5 = textFieldString4;
			score4 = Mainflyscript.score;
			i = 3;
		}
		else if (score5 < Mainflyscript.score) {
			score5 = Mainflyscript.score;
			i = 4;
		}
	}

	public virtual void Update() 
	{
		// This is checked every frame, so toggling sound in the options takes effect at once.
		// Restarting whenever the clip has stopped makes it repeat.
		if (optionsscript.soundoff == true) {
			this.audio.Stop();
		}
		else if (!this.audio.isPlaying) {
			this.audio.Play();
		}
	}

	public virtual void OnGUI() 
	{
		GUI.skin = myguiskin;
		// Font sizes scale with screen width. At 1280 pixels wide, buttons get size 32 and labels
		// size 35 after integer division.
		GUI.skin.button.fontSize = (Screen.width / 40);
		GUI.skin.label.fontSize = (Screen.width / 36);
		if (firsttime == true) {
			GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 20), Screen.height / 10, Screen.width / 2, Screen.height / 10), RuntimeServices.op_Addition("Your Score     ", Mainflyscript.score));
			if (GUI.Button(new Rect(((Screen.width * 3) / 4) + (Screen.width / 15), Screen.height / 2, Screen.width / 7, Screen.height / 6), "Continue")) {
				keypressed = true;
			}
			// With no place in the table, firsttime is cleared in this same pass and the buttons
			// appear on the next pass.
			if (i == -1) {
				firsttime = false;
			}
			else if (i == 0) {
				// The field's value is copied into the slot on every pass, so the slot holds what
				// is typed even before Continue is pressed.
				textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
				textFieldString1 = textFieldString;
				if (keypressed == true) {
					// Continue only commits a name that is neither the prompt nor empty. Otherwise
					// keypressed is reset, so the button must be pressed again.
					if (!textFieldString1.Equals(textFieldStringcopy) && !textFieldString1.Equals(empty)) {
						firsttime = false;
						aftergameglobalscript.playerName = textFieldString1;
						aftergameglobalscript.totalScore = Mainflyscript.score;
					}
					else {
						keypressed = false;
					}
				}
			}
			else if (i == 1) {
				textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
				textFieldString2 = textFieldString;
				if (keypressed == true) {
					if (!textFieldString2.Equals(textFieldStringcopy) && !textFieldString2.Equals(empty)) {
						firsttime = false;
						aftergameglobalscript.playerName = textFieldString2;
						aftergameglobalscript.totalScore = Mainflyscript.score;
					}
					else {
						keypressed = false;
					}
				}
			}
			else if (i == 2) {
				textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
				textFieldString3 = textFieldString;
				if (keypressed == true) {
					if (!textFieldString3.Equals(textFieldStringcopy) && !textFieldString3.Equals(empty)) {
						firsttime = false;
						aftergameglobalscript.playerName = textFieldString3;
						aftergameglobalscript.totalScore = Mainflyscript.score;
					}
					else {
						keypressed = false;
					}
				}
			}
			else if (i == 3) {
				textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
				textFieldString4 = textFieldString;
				if (keypressed == true) {
					if (!textFieldString4.Equals(textFieldStringcopy) && !textFieldString4.Equals(empty)) {
						firsttime = false;
						aftergameglobalscript.playerName = textFieldString4;
						aftergameglobalscript.totalScore = Mainflyscript.score;
					}
					else {
						keypressed = false;
					}
				}
			}
			else if (i == 4) {
				textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
				textFieldString5 = textFieldString;
				if (keypressed == true) {
					if (!textFieldString5.Equals(textFieldStringcopy) && !textFieldString5.Equals(empty)) {
						firsttime = false;
						aftergameglobalscript.playerName = textFieldString5;
						aftergameglobalscript.totalScore = Mainflyscript.score;
					}
					else {
						keypressed = false;
					}
				}
			}
		}
		else {
			GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 20), Screen.height / 10, Screen.width / 2, Screen.height / 10), RuntimeServices.op_Addition("Your Score     ", Mainflyscript.score));
			if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 15), (Screen.height / 2) - (Screen.height / 5), Screen.width / 5, Screen.height / 10), "Restart Game")) {
				// Each exit saves first, because the table is written to PlayerPrefs only from
				// these buttons.
				saveUserPrefs();
				Application.LoadLevel("sleepyscene");
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 15), Screen.height / 2, Screen.width / 5, Screen.height / 10), "Main Menu")) {
				saveUserPrefs();
				Application.LoadLevel("mainmenu");
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 15), (Screen.height / 2) + (Screen.height / 5), Screen.width / 5, Screen.height / 10), "Quit")) {
				saveUserPrefs();
				Application.Quit();
			}
		}
	}
}
