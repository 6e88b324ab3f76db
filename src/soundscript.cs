using UnityEngine;

public class soundscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(optionsscript.soundoff == true)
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
