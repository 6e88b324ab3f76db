/*
 * Shows the stored five-slot high score table without changing it, loading it in Awake from the
 * same PlayerPrefs keys that the post-game screen writes. OnGUI draws one row per slot, each with
 * a rank number, a name and a score. Rows whose score is not positive show dashes instead, so
 * never-set slots read as empty. Escape returns to the score menu scene, and nothing here writes
 * to PlayerPrefs.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class HighScoreObject : MonoBehaviour
{
	public GUISkin myguiskin;
	public int i;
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

	public HighScoreObject() 
	{
		// These placeholders remain only when Awake finds no stored keys. In that case every score
		// is 0, so each row shows dashes and the placeholders are never drawn.
		textFieldString1 = "Enter your name for high score";
		textFieldString2 = "Enter your name for high score";
		textFieldString3 = "Enter your name for high score";
		textFieldString4 = "Enter your name for high score";
		textFieldString5 = "Enter your name for high score";
	}

	public virtual void Awake() 
	{
		// Only the first name key is tested. If it is missing, all five slots keep score 0.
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
		// GetInt returns 0 for a missing key, and the display treats 0 as an empty slot.
		score1 = PlayerPrefs.GetInt("scorefly1");
		score2 = PlayerPrefs.GetInt("scorefly2");
		score3 = PlayerPrefs.GetInt("scorefly3");
		score4 = PlayerPrefs.GetInt("scorefly4");
		score5 = PlayerPrefs.GetInt("scorefly5");
	}

	public virtual void Start() {}

	public virtual void Update() 
	{
		// Escape leads back to the score menu scene rather than the main menu.
		if (Input.GetKeyDown("escape")) {
			Application.LoadLevel("scoremenuscene");
		}
	}

	public virtual void OnGUI() 
	{
		GUI.skin = myguiskin;
		// Font sizes follow screen width as on the other screens. At 1920 pixels wide, buttons get
		// size 48 and labels size 53.
		GUI.skin.button.fontSize = (Screen.width / 40);
		GUI.skin.label.fontSize = (Screen.width / 36);
		// Rows start at Screen.height/4 and step by Screen.height/8. The rank column is at
		// Screen.width/3, the name column is Screen.width/30 to its right, and the score column is
		// three tenths of the width to its right. At 1920 by 1080, the rows fall at y 270, 405,
		// 540, 675 and 810, and the columns at x 640, 704 and 1216.
		GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 30), Screen.height / 20, Screen.width / 5, Screen.height / 10), "High Scores");
		// A score above 0 counts as a filled slot; zero or a negative score draws the dash row.
		if (score1 > 0) {
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 4, Screen.width / 5, Screen.height / 8), "1.");
			// Adding to an empty string with op_Addition turns the name or score into label text.
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), Screen.height / 4, Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", textFieldString1));
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), Screen.height / 4, Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", score1));
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 4, Screen.width / 5, Screen.height / 8), "1.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), Screen.height / 4, Screen.width / 5, Screen.height / 8), "---");
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), Screen.height / 4, Screen.width / 5, Screen.height / 8), "---");
		}
		// Rows 2 to 5 repeat the same pattern, with the y offset growing by one row each time.
		if (score2 > 0) {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), "2.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", textFieldString2));
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", score2));
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), "2.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), "---");
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + (Screen.height / 8), Screen.width / 5, Screen.height / 8), "---");
		}
		if (score3 > 0) {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), "3.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", textFieldString3));
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", score3));
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), "3.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), "---");
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 2), Screen.width / 5, Screen.height / 8), "---");
		}
		if (score4 > 0) {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), "4.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", textFieldString4));
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", score4));
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), "4.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), "---");
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 3), Screen.width / 5, Screen.height / 8), "---");
		}
		if (score5 > 0) {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), "5.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", textFieldString5));
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), RuntimeServices.op_Addition("", score5));
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), "5.");
			GUI.Label(new Rect((Screen.width / 3) + (Screen.width / 30), (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), "---");
			GUI.Label(new Rect((Screen.width / 3) + ((Screen.width / 10) * 3), (Screen.height / 4) + ((Screen.height / 8) * 4), Screen.width / 5, Screen.height / 8), "---");
		}
	}
}
