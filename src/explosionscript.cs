using UnityEngine;

public class explosionscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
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
	
	// Update is called once per frame
	void Update () {
	
	}
}
