using System;
using UnityEngine;

[System.Serializable]
public class HelpandAboutScript : MonoBehaviour
{
	public GUISkin myguiskin;

	public virtual void Awake() {}

	public virtual void Start() {}

	public virtual void Update() 
	{
		if (Input.GetKeyDown("escape")) {
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void OnGUI() 
	{
		GUI.skin = myguiskin;
		GUI.skin.button.fontSize = (Screen.width / 40);
		GUI.skin.label.fontSize = (Screen.width / 36);
		GUI.Label(new Rect(((float)((Screen.width / 2) - (Screen.width / 30))), ((float)((Screen.height / 35))), ((float)((Screen.width / 5))), ((float)((Screen.height / 10)))), "Help & About");
		GUI.Label(new Rect(((float)((Screen.width / 2))), ((float)((Screen.height / 10))), ((float)((Screen.width / 5))), ((float)((Screen.height / 10)))), "Help");
		GUI.Label(new Rect(((float)((Screen.width / 40))), ((float)((Screen.height / 6))), ((float)((Screen.width - (Screen.width / 40)))), ((float)((Screen.height / 10)))), "Travel through sky escaping obstacles, and eagles for high scores.");
		GUI.Label(new Rect(((float)((Screen.width / 40))), ((float)((Screen.height / 6) + (Screen.height / 15))), ((float)((Screen.width - (Screen.width / 40)))), ((float)((Screen.height / 10)))), "Change the mode of gameplay between classic touch and accelerometer in options section.");
		GUI.Label(new Rect(((float)((Screen.width / 40))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 2))), ((float)((Screen.width - (Screen.width / 40)))), ((float)((Screen.height / 10)))), "Touch on the left side of the screen to move the bird left in classic mode.");
		GUI.Label(new Rect(((float)((Screen.width / 40))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 3))), ((float)((Screen.width - (Screen.width / 40)))), ((float)((Screen.height / 10)))), "Touch on the right side of the screen to move the bird right in classic mode.");
		GUI.Label(new Rect(((float)((Screen.width / 40))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 4))), ((float)((Screen.width - (Screen.width / 40)))), ((float)((Screen.height / 10)))), "Collect stars while flying to increase stamina of the bird.");
		GUI.Label(new Rect(((float)((Screen.width / 2))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 7))), ((float)((Screen.width / 5))), ((float)((Screen.height / 10)))), "About");
		GUI.Label(new Rect(((float)((Screen.width / 2) - (Screen.width / 11))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 8))), ((float)(Screen.width)), ((float)((Screen.height / 10)))), "Developed by: Brightwater Games");
		GUI.Label(new Rect(((float)((Screen.width / 2) - (Screen.width / 30))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 9))), ((float)(Screen.width)), ((float)((Screen.height / 10)))), "Version: 1.0.0");
		GUI.Label(new Rect(((float)((Screen.width / 2) - (Screen.width / 4))), ((float)((Screen.height / 6) + ((Screen.height / 15) * 10))), ((float)(Screen.width)), ((float)((Screen.height / 10)))), "Customer Service: Send email to support@brightwater.example");
	}
}
