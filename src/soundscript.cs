using UnityEngine;

public class soundscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		bool playsound = true;
		if(optionsscript.soundoff == playsound)
		{
			audio.Stop();
		}
		else
		{
			if(!audio.isPlaying)
			audio.Play();
		}
	}
}
