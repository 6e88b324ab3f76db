/*
 * Shows the high-score menu, whose two buttons load the local or the global score scene; Escape
 * returns to the main menu.
 */
using UnityEngine;

public class scoremenuscript : MonoBehaviour {

	public GUISkin myguiskin;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("escape"))
			Application.LoadLevel("mainmenu");
	
	}
	
	void OnGUI()
	{
        GUI.skin = myguiskin;
		
        // Font sizes follow screen width; at 800 pixels buttons get 20 and labels 22.
        GUI.skin.button.fontSize = Screen.width/40;
        GUI.skin.label.fontSize = Screen.width/36;
		
		GUI.Label(new Rect(Screen.width/2-Screen.width/30,Screen.height/10,Screen.width/2,Screen.height/10), "High Scores");
		
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/15,Screen.height/2-Screen.height/5,Screen.width/5,Screen.height/10), "Local Scores"))
		{
			Application.LoadLevel("highscorescene");
		}
		
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/15,Screen.height/2,Screen.width/5,Screen.height/10), "Global Scores"))
		{
			Application.LoadLevel("globalscoremenu");
		}
	}
}
