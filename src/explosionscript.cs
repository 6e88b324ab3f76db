using UnityEngine;

public class explosionscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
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
	
	// Update is called once per frame
	void Update () {
	
	}
}
