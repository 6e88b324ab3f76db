/*
 * Drops a star 0.4 units per unpaused frame while spinning it. It adds the star once to the shared
 * star count when it first falls below y = 3, and destroys it below y = -33.
 */
using UnityEngine;

public class starscript : MonoBehaviour {

	public bool firsttime;
	// Use this for initialization
	void Start () {
		firsttime = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!Mainflyscript.pause)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y - (0.4f), transform.position.z);
			transform.Rotate(0,0,2);
			if(transform.position.y < 3.0 && firsttime == true)
			{
				firsttime = false;
				Mainflyscript.starcount++;
			}
			if(transform.position.y < -33.0)
			{
				Destroy(this.gameObject);
			}
		}
		
	}
}
