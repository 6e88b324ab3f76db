/*
 * Shows the options screen. It copies the sound and play-mode settings from MenuScript on start,
 * then lets buttons flip the static soundoff flag and switch the static mode between 0 and 1,
 * where other scripts can read them. Each frame it starts or stops its own audio to match
 * soundoff, and Escape loads the main menu.
 */
using UnityEngine;

public class optionsscript : MonoBehaviour {

	public GUISkin myguiskin;
	public static bool soundoff;
	public bool playmode;
	public static int mode;
	
	
	
	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
		playmode = true;
		soundoff = MenuScript.soundoff;
		mode = MenuScript.mode;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown("escape"))
			Application.LoadLevel("mainmenu");
		
		if(soundoff == true)
		{
			audio.Stop();
		}
		else
		{
			if(!audio.isPlaying)
			audio.Play();
		}
		
	}
	
	void OnGUI()
	{
        GUI.skin = myguiskin;
        // Font sizes scale with screen width; at 1280 pixels buttons get 32 and labels 35.
        GUI.skin.button.fontSize = Screen.width/40;
        GUI.skin.label.fontSize = Screen.width/36;
		
		GUI.Label(new Rect(Screen.width/2-Screen.width/15,Screen.height/10,Screen.width/5,Screen.height/10), "Options Menu");
		
		GUI.Label(new Rect(Screen.width/3,Screen.height/4+Screen.height/35,Screen.width/5,Screen.height/10), "Sound");
		GUI.Label(new Rect(Screen.width/3,Screen.height/2+Screen.height/35,Screen.width/5,Screen.height/10), "Play Mode");
        // The label shows the current sound state, and a click flips soundoff; Update applies the
        // change to the audio on the next frame.
        if(!soundoff)
		{
			if(GUI.Button(new Rect(Screen.width-Screen.width/2,Screen.height/4,Screen.width/5,Screen.height/10), "On"))
			{
				soundoff = true;
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width-Screen.width/2,Screen.height/4,Screen.width/5,Screen.height/10), "Off"))
			{
				soundoff = false;
			}
		}
		// Mode 0 shows Classic and a click sets mode 1 with playmode false. Mode 1 shows
		// Accelerometer and a click sets mode 0 with playmode true.
		if(mode == 0)
		{
			if(GUI.Button(new Rect(Screen.width-Screen.width/2,Screen.height/2,Screen.width/5,Screen.height/10), "Classic"))
			{	
				playmode = false;
				mode = 1;
			}
		}
		else if(mode == 1)
		{	
			if(GUI.Button(new Rect(Screen.width-Screen.width/2,Screen.height/2,Screen.width/5,Screen.height/10), "Accelerometer"))
			{	
				playmode = true;
				mode = 0;
			}
		}
	}
}
