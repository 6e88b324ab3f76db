/*
 * A coin moves 0.2 closer each unpaused frame while circling the tunnel axis at radius 1.5, turned
 * 2 degrees a frame by the left and right keys. It lowers MainScript.coinswrap whether it passes z
 * -10 or hits the player, and only a hit adds to MainScript.coins.
 */
using UnityEngine;

public class collectiblescript : MonoBehaviour {

	public int angle;
	// Use this for initialization
	void Start () {
		angle = MainScript.collectibleangle;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!(MainScript.pause || robotscript.playing))
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (0.2f));
			if(MainScript.leftkey == true)
				angle = angle + 2;
			if(MainScript.rightkey == true)
				angle = angle - 2;
			if(angle > 360)
				angle = 0;
			// For example, an angle of 90 gives x close to 0 and y close to 1.5.
			var xpos = 1.5f*Mathf.Cos(angle*3.14f/180);
			var ypos = 1.5f*Mathf.Sin(angle*3.14f/180);
			transform.position = new Vector3(xpos, ypos, transform.position.z);
			if(transform.position.z < -10.0)
			{
				MainScript.coinswrap--;
				Destroy(this.gameObject);
			}
		}
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.name == "Player")
		{
			MainScript.coins++;
			MainScript.coinswrap--;
			Destroy(this.gameObject);
		}
	}
}
