/*
 * Drops an object 0.4 units per unpaused frame while pinning x and z to remembered values, and
 * recycles it once it falls below y = -33. On recycling it picks a new x on the same side of
 * centre, within 0 to 40 or -40 to 0, stores that as the pinned x, and restarts it at a random
 * height from 125 to 148. Afterwards x is kept within -41 to 41.
 */
using UnityEngine;

public class shockscript : MonoBehaviour {

	public bool firsttime;
	public Vector3 initposition = Vector3.zero;
	// Use this for initialization
	void Start () {
		firsttime = true;
		initposition.x = transform.position.x;
		initposition.y = transform.position.y;
		initposition.z = transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!Mainflyscript.pause)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y - (0.4f), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, initposition.z);
			transform.position = new Vector3(initposition.x, transform.position.y, transform.position.z);
			if(transform.position.y < -33.0)
			{
				// An x of exactly 0 counts as the left side, so the object respawns between -40
				// and 0.
				if(initposition.x > 0)
				{
					transform.position = new Vector3(Random.value*40, transform.position.y, transform.position.z);
					initposition.x = transform.position.x;
					transform.position = new Vector3(transform.position.x, Random.value*23+125, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(Random.value*-40, transform.position.y, transform.position.z);
					initposition.x = transform.position.x;
					transform.position = new Vector3(transform.position.x, Random.value*23+125, transform.position.z);
				}
			}
			if(transform.position.x < -41.0)
			{
				transform.position = new Vector3(-41, transform.position.y, transform.position.z);
			}
			if(transform.position.x > 41.0)
			{
				transform.position = new Vector3(41, transform.position.y, transform.position.z);
			}
		}
	}
}
