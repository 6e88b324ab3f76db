/*
 * A tunnel segment moves 0.2 closer each unpaused frame. Once past z -10 it sets
 * MainScript.activate and destroys itself.
 */
using UnityEngine;

public class cylinderscript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		if(!(MainScript.pause || robotscript.playing))
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (0.2f));
			if(transform.position.z < -10.0)
			{
				MainScript.activate = true;
				Destroy(this.gameObject);
			}
		}
	}
}
