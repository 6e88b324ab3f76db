/*
 * Slides an obstacle 0.2 units along -z each frame, unless the game is paused or
 * robotscript.playing is set. It destroys itself past z = -10 and sets robotscript.khatam when the
 * Player touches it.
 */
using UnityEngine;

public class obstaclescript : MonoBehaviour {

	public int angle;
	// Use this for initialization
	void Start () {
		angle = 270;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!(MainScript.pause || robotscript.playing))
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (0.2f));
			// The left key turns it -2 degrees about z, opposite to obstacle2script.
			if(MainScript.leftkey == true)
				transform.Rotate(0,0,-2);
			if(MainScript.rightkey == true)
				transform.Rotate(0,0,2);
			if(transform.position.z < -10.0)
			{
				transform.active = false;
				Destroy(this.gameObject);
			}
		}
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.name == "Player")
		{
			robotscript.khatam = true;
		}
	}
	
}
