/*
 * Runs the player robot's animations and its end-of-game sequence from shared static flags. Each
 * unpaused frame checks these in order: the up key plays Shoot; khatam starts the sequence and
 * sets playing; while playing, the robot tips 2 degrees per frame, spawns an explosion at angle
 * -50 and loads the after-game scene past -75; hit plays Damage; otherwise Walk resumes 1.35
 * seconds after the last damage.
 */
using UnityEngine;

public class robotscript : MonoBehaviour {

	public static bool hit;
	public static int counter;
	
	public static bool khatam;
	
	public Animation animationdo;
	
	public float timevar;
	public float timevar1;
	public static bool playing;
	public int angle;
	public GameObject explosion;
	public Vector3 explosionposition = Vector3.zero;
	public static bool lasthit;
	
	void Awake()
	{
		lasthit = false;
		
		playing = false;
		timevar = 0;
	}
	
	void Start () {
		hit = false;
		playing = false;
		angle = 0;
		counter = 0;
		animationdo = (Animation)GetComponent(typeof(Animation));
		timevar = 0;
		timevar1=0;
		khatam = false;
		explosionposition.x = 0;
		explosionposition.y = -1;
		explosionposition.z = -5;
	} 
	
	// Update is called once per frame
	void Update () {
	if(!MainScript.pause)
	{
		if(MainScript.upkey == true)
		{
			animationdo.Play("Shoot");
		}
		else
			if(khatam == true)
			{
		        if(!optionsscript.soundoff)
		        {
						audio.Play();
		        }
		        khatam = false;
				playing = true;
				timevar1 = Time.time;
			}
			else
			{
				if(khatam == false && playing == true)
				{
					angle--;
					transform.Rotate(-2,0,0);
					if(angle == -50)
					{
					Instantiate(explosion,explosionposition,transform.rotation);
					}
					// Because angle starts at 0 and drops by one each frame, the scene loads on
					// the 76th frame of the fall.
					if(angle < -75)
					{
						Application.LoadLevel("aftergamescene");
						Destroy(this.gameObject);
					}		
				}
				else
				if(hit == true)
				{
					hit = false;
		        if(!optionsscript.soundoff)
						audio.Play();
		            timevar = Time.time;
					animationdo.Play("Damage");
				}
				else
				{
					if(hit == false && playing == false)
					{
						if(Time.time > (timevar + 1.35f))
						{
							animationdo.Play("Walk");
						}
					}
				}
			}
		}
	}
	
}
