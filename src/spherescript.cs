/*
 * Moves a shot 0.2 units along +z per unpaused frame while holding it on a circle of radius 1.35
 * about the z axis. The left and right keys turn its angle by 2 degrees, and it destroys itself
 * past z = 18. Its first enemy contact takes 50 from the shared enemy health and adds one to the
 * shared hit count.
 */
using UnityEngine;

public class spherescript : MonoBehaviour {

	public int angle;
	public bool hit;
	// Use this for initialization
	void Start () {
		angle = 270;
		hit = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!MainScript.pause)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (0.2f));
			if(MainScript.leftkey == true)
				angle = angle + 2;
			if(MainScript.rightkey == true)
				angle = angle - 2;
			if(angle > 360)
				angle = 0;
			var xpos = 1.35f*Mathf.Cos(angle*3.14f/180);
			transform.position = new Vector3(xpos, transform.position.y, transform.position.z);
			var ypos = 1.35f*Mathf.Sin(angle*3.14f/180);
			transform.position = new Vector3(transform.position.x, ypos, transform.position.z);
			if(transform.position.z > 18.0)
			{
				transform.active = false;
				Destroy(this.gameObject);
			}
		}
	}
	
	void OnTriggerEnter (Collider other)
    {
        if(other.gameObject.tag == "enemytag")
		{
			// The hit flag keeps one sphere from counting twice if it touches the enemy again.
			if(hit != true)
			{
				MainScript.enemyhealth = MainScript.enemyhealth - 50;
				MainScript.enemyhit = MainScript.enemyhit + 1;
			}
			hit = true;
		}
    }
}
