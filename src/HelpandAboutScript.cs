/*
 * Draws a static help and about screen with IMGUI labels and returns to the main menu scene when
 * escape is pressed. Every position is a fraction of the screen size, so the layout scales with
 * resolution. The font sizes are reset on the skin on every GUI pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HelpandAboutScript : MonoBehaviour
{
	public GUISkin myguiskin;

	/// <summary>
	/// Awake and Start are empty; the screen needs no setup beyond the skin field.
	/// </summary>
	public virtual void Awake() {}

	public virtual void Start() {}

	public virtual void Update() 
	{
		// GetKeyDown fires once per press, and on Android the back button also reports as escape.
		if (Input.GetKeyDown("escape")) {
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void OnGUI() 
	{
		GUI.skin = myguiskin;
		GUI.skin.button.fontSize = (Screen.width / 40);
		GUI.skin.label.fontSize = (Screen.width / 36);
		GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 30), Screen.height / 35, Screen.width / 5, Screen.height / 10), "Help & About");
		GUI.Label(new Rect(Screen.width / 2, Screen.height / 10, Screen.width / 5, Screen.height / 10), "Help");
		// Help lines sit in rows Screen.height/15 apart, starting at Screen.height/6. This line is
		// row 0 and the next four use rows 1 to 4. For example, at 720 pixels high the rows fall
		// at 120, 168, 216, 264 and 312.
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6, Screen.width - (Screen.width / 40), Screen.height / 10), "Travel through sky escaping obstacles, and eagles for high scores.");
		GUI.Label(new Rect(Screen.width / 40, (Screen.height / 6) + (Screen.height / 15), Screen.width - (Screen.width / 40), Screen.height / 10), "Change the mode of gameplay between classic touch and accelerometer in options section.");
		GUI.Label(new Rect(Screen.width / 40, (Screen.height / 6) + ((Screen.height / 15) * 2), Screen.width - (Screen.width / 40), Screen.height / 10), "Touch on the left side of the screen to move the bird left in classic mode.");
		GUI.Label(new Rect(Screen.width / 40, (Screen.height / 6) + ((Screen.height / 15) * 3), Screen.width - (Screen.width / 40), Screen.height / 10), "Touch on the right side of the screen to move the bird right in classic mode.");
		GUI.Label(new Rect(Screen.width / 40, (Screen.height / 6) + ((Screen.height / 15) * 4), Screen.width - (Screen.width / 40), Screen.height / 10), "Collect stars while flying to increase stamina of the bird.");
		// Rows 5 and 6 are left blank to separate the about section, which uses rows 7 to 10.
		GUI.Label(new Rect(Screen.width / 2, (Screen.height / 6) + ((Screen.height / 15) * 7), Screen.width / 5, Screen.height / 10), "About");
		GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 11), (Screen.height / 6) + ((Screen.height / 15) * 8), Screen.width, Screen.height / 10), "Developed by: Brightwater Games");
		GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 30), (Screen.height / 6) + ((Screen.height / 15) * 9), Screen.width, Screen.height / 10), "Version: 1.0.0");
		GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 4), (Screen.height / 6) + ((Screen.height / 15) * 10), Screen.width, Screen.height / 10), "Customer Service: Send email to support@brightwater.example");
	}
}
