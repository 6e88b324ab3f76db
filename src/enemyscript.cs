/*
 * Moves an enemy around a circle of radius 1.5 about the z axis at z = 10, spinning it and
 * spawning a bullet every firetime seconds while the game is unpaused. Start resets the shared
 * enemy health to 150.
 */
using UnityEngine;

public class enemyscript : MonoBehaviour {

	public static int angle;
	public int timecounter;
	public GameObject enemybullet;
	public Vector3 enemyposition = Vector3.zero;
	public float createtime;
	public float firetime;
	
	void Awake()
	{
		angle = 270;
	}
	
	// Use this for initialization
	void Start () {
		timecounter = 0;
		MainScript.enemyhealth = 150;
		createtime = 0;
		firetime = 0.7f;
	}
	
	// Update is called once per frame
	void Update () {
	if(!MainScript.pause)
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, 10);
		enemyposition.z = transform.position.z;
		timecounter++;
		angle = angle + 2;
		transform.Rotate(0,0,2);
		if(angle > 360)
			angle = 0;
		// Converts degrees to radians with 3.14 for pi, so angle 90 gives x ≈ 0 and y ≈ 1.5.
		var xpos = 1.5f*Mathf.Cos(angle*3.14f/180);
		transform.position = new Vector3(xpos, transform.position.y, transform.position.z);
		var ypos = 1.5f*Mathf.Sin(angle*3.14f/180);
		transform.position = new Vector3(transform.position.x, ypos, transform.position.z);
		if(Time.time > (createtime + firetime))
		{
			createtime = Time.time;
			Instantiate(enemybullet,transform.position,transform.rotation);
		}
	}
	}
	
	
	void OnTriggerEnter (Collider other)
    {
        // Fires only when the shared hit count is exactly 3. The enemy then clears the count, asks
        // for a replacement and removes itself.
        if(other.gameObject.tag == "spheretag" && MainScript.enemyhit == 3)
		{
			MainScript.enemyhit = 0;
			MainScript.createenemy = true;
			Destroy(this.gameObject);
		}
    }
}
