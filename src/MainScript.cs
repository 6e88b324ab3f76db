/*
 * Runs one endless-track scene. Awake resets the shared statics, Start lays 15 starting cylinders,
 * and each unpaused Update spawns track pieces, obstacles, coin rows and an enemy. Update also
 * turns tilt, touch or arrow-key input into the static leftkey/rightkey/upkey flags, rotates the
 * cube and hero, and fires spheres while bullets (coins) remain. Flags such as activate,
 * createenemy and coinswrap are static, so other code can set them; Update clears activate and
 * createenemy once it acts on them. OnGUI draws the HUD, or the pause menu while pause is true.
 */
using UnityEngine;

public class MainScript : MonoBehaviour {

	public GUISkin myguiskin;
	public static bool leftkey;
	public static bool rightkey;
	public static bool upkey;
	public GameObject enemy;
	public GameObject cylinder;
	public GameObject hero;
	public GameObject cube;
	public GameObject sphere;
	public GameObject obstacle1;
	public GameObject obstacle2;
	public GameObject pipe;
	public static int coins;
	public GameObject collectible;
	public static int score;
	public Vector3 position;
	public Vector3 sphereposition;
	public Vector3 collectibleposition;
	public Vector3 obstacleposition;
	public static int collectibleangle;
	public int counterleft;
	public int counterright;
	public GameObject clone;
	public Vector3 rotation;
	public int timecounter;
	public int enemycounter;
	public int i;
	public static bool activate;
	public int randvalue;
	public float timevar;
	public bool create;
	public int coincounter;
	public static int coinswrap;
	public static bool createenemy;
	public Vector3 enemyposition;
	public Texture2D aTexture;
	public Texture2D bTexture;
	public static int playerhealth;
	public static int enemyhealth;
	public Texture2D LeftTexture;
	public Texture2D RightTexture;
	public static bool pause;
	public float createtime;
	public float firetime;
	public bool cointime;
	public static int enemyhit;
	public float stopaudio;
	public float fireaudio;
	

	/// <summary>
	/// Statics keep their values across Application.LoadLevel, so Restart relies on this to reset
	/// score, bullets and health. Setting timeScale to 1 undoes the 0 left behind by pausing.
	/// </summary>
	void Awake()
	{
		leftkey=false;
		rightkey=false;
		upkey=false;
		coins=0;
		score=0;
		collectibleangle=0;
		activate=false;
		coinswrap=5;
		createenemy=true;
		playerhealth=200;
		enemyhealth=0;
		pause=false;
		enemyhit=0;
		Time.timeScale=1;
	}
	void Start () 
	{
		stopaudio=0;
		fireaudio=1;
		cointime=false;
		createtime=0;
		firetime=4;
		createenemy=true;
		enemycounter=0;
		coincounter=0;
		timevar=0;
		create=true;
		counterleft=0;
		counterright=0;
		position.x=0;
		position.y=0;
		position.z=15;
		sphereposition.x=0;
		sphereposition.y=-1;
		sphereposition.z=-4.5f;
		enemyposition.x=0;
		enemyposition.y=0;
		enemyposition.z=10;
		obstacleposition.x=0;
		obstacleposition.y=0;
		obstacleposition.z=15;
		collectibleposition.x=0;
		collectibleposition.y=0;
		collectibleposition.z=15;
		rotation.x=90.0f;
		coinswrap=5;
		timecounter=0;

	// Places cylinders at z = 15, 20, … 85. clone ends up holding the last one, which Update uses
	// as the anchor for the next segment.
	for(i=0;i<15;i++)
	{
		clone=(GameObject)Instantiate(cylinder,position,transform.rotation);
		position.z=position.z+5f;

	}
	
		
	}


	void Update () 
	{


		if(optionsscript.soundoff==true)
			audio.Stop();
		else if(audio.isPlaying!=true)
			audio.Play();
		



		// Escape toggles pause. A timeScale of 0 stops Time.time, so the coin delay below also
		// freezes while paused.
		if(Input.GetKeyDown("escape"))
		{



			if(pause==false)
			{
				pause=true;
				Time.timeScale=0;
			}
			

			else
			{
				pause=false;
				Time.timeScale=1;
			}
			
		}
		if(pause==false)
		{
			

		
		timecounter++;
		
		// Once coinswrap falls below 1 and no row is pending, this starts a delay. The next block
		// stamps createtime, and a new row starts firetime (4) seconds later.
		if(coinswrap<1&& create==false)
		{
			create=true;
			cointime=true;
		}
		
		if(cointime==true)
		{
			cointime=false;
			createtime=Time.time;
		}
		if(create==true && Time.time>(createtime+firetime))
		{
			create=false;
			// For example, a Random.value of 0.5 gives a collectibleangle of 180.
			collectibleangle=(int)(Random.value*360);
			coincounter=5;
			coinswrap=5;
			collectibleposition.z=15;
		}
		
		// Spawns one coin per frame over five frames, 1.5 units apart: z = 15, 16.5, 18, 19.5 and
		// 21.
		if(coincounter>0)
		{
			coincounter--;
			Instantiate(collectible,collectibleposition,transform.rotation);
			collectibleposition.z=collectibleposition.z+1.5f;
			
		}

		
		// The counter only advances while createenemy is true, so the first enemy appears on frame
		// 800. Clearing the flag then freezes the counter until something sets it true again.
		if(createenemy==true)
		{
		
		enemycounter++;}
			
		if(enemycounter%800==0 && createenemy==true)
		{	
			createenemy=false;
			Instantiate(enemy,enemyposition,Quaternion.Euler(0,90,0));
		}
		
		// Score gains one per unpaused frame while robotscript.playing is false.
		if(robotscript.playing==false)
			score=score+1;
		
		// activate is cleared at once, so each request adds exactly one segment after clone.
		// Obstacles are added only when the request lands on a frame that is a multiple of 5.
		if(activate==true)
		{	activate=false;
			obstacleposition.z=clone.transform.position.z+5;
			
			if(timecounter%5==0)
			{
				Instantiate(obstacle1,obstacleposition,Quaternion.Euler(180,0,0));
				Instantiate(obstacle2,obstacleposition,Quaternion.Euler(0,0,90));
				
				
			}
			
			
			// Values 0 to 7 pick a cylinder, and higher values pick a pipe. If the previous piece
			// has a y scale of 120, the gap widens: 10 instead of 5 for a cylinder, 15 instead of
			// 8 for a pipe.
			randvalue=(int)(Random.value*10);
			if(randvalue<=7)
			{
					if(clone.transform.localScale.y==120)
					position.z=clone.transform.position.z+10;
				else
					position.z=clone.transform.position.z+5;
				
			
				clone=(GameObject)Instantiate(cylinder,position,transform.rotation);
			}
			

			else
			{	
					if(clone.transform.localScale.y==120)
					position.z=clone.transform.position.z+15;
				else
					position.z=clone.transform.position.z+8;
						
				clone=(GameObject)Instantiate(pipe,position,transform.rotation);
				
				
			}
		}
		
		// Tilt thresholds are asymmetric: x > 0.2 steers right, x < -0.13 steers left, and values
		// in between clear both flags. For example, x = 0.1 steers neither way.
		if(optionsscript.mode==1)
		{
			if(Input.acceleration.x>0.2f)
			{
				rightkey=true;
				leftkey=false;
			}
			else if(Input.acceleration.x<-0.13f)
			{
				leftkey=true;
				rightkey=false;
			}
			else if(Input.acceleration.x<0.2f)
			{
				if(Input.acceleration.x>-0.13f)
				{
					leftkey=false;
					rightkey=false;
				}
			}
			
			// Only the first touch is read, and any new touch fires when bullets remain.
			if(Input.touchCount>0)
			{
				Touch touch=Input.GetTouch(0);
				if(touch.phase==TouchPhase.Began)
				{
					if(coins>0)
					{
						
						if(optionsscript.soundoff==false)
						{
							if(hero.audio.isPlaying==false)
							{
								hero.audio.Play();
								stopaudio=Time.time;
							}
						}
						coins--;
						Instantiate(sphere,sphereposition,transform.rotation);
					}
					else
					{
						if(hero.audio.isPlaying==true)
							hero.audio.Stop();
					}
				}
			}
		}
		else
		{
			// The screen is split into quarters. At a width of 800, x < 200 steers left, x > 600
			// steers right, and the middle fires. Exactly 200 or 600 does nothing.
			if(Input.touchCount>0)
			{
				for(int i = 0; i < Input.touchCount; i++)
				{
					Touch touch=Input.GetTouch(i);
					if(touch.phase==TouchPhase.Began)
					{
						if(touch.position.x<Screen.width/4)
						{
							leftkey=true;
							rightkey=false;
						}
						else if(touch.position.x>Screen.width-Screen.width/4)
						{
							rightkey=true;
							leftkey=false;
						}
						if((touch.position.x>Screen.width/4)&&(touch.position.x<Screen.width-Screen.width/4))
						{
							if(coins>0)
							{
								if(optionsscript.soundoff==false)
								{
									if(hero.audio.isPlaying==false)
									{hero.audio.Play();
										stopaudio=Time.time;}
								}
								coins--;
								Instantiate(sphere,sphereposition,transform.rotation);
							}
							else
							{
								if(hero.audio.isPlaying==true)
								
									hero.audio.Stop();
							}
						}
					}
					else if(touch.phase==TouchPhase.Ended)
					{
						if(touch.position.x<Screen.width/4)
						{
							leftkey=false;
							rightkey=false;
						}
						else if(touch.position.x>Screen.width-Screen.width/4)
						{
							rightkey=false;
							leftkey=false;
						}
					}
				}
			}
		}
		// Arrow keys run after the tilt and touch handling in every mode, so they override those
		// flags within the same frame.
		if(Input.GetKeyDown ("left"))
		{
			leftkey=true;
			rightkey=false;
		}
		if(Input.GetKeyUp ("left"))
		{
			leftkey=false;
			rightkey=false;
		}
		if(Input.GetKeyDown ("right"))
		{
			leftkey=false;
			rightkey=true;
		}
		if(Input.GetKeyUp ("right"))
		{
			leftkey=false;
			rightkey=false;
		}
		// upkey is true only on the frame Up is pressed with bullets left, and false on every
		// other frame.
		if(Input.GetKeyDown ("up"))
		{
			if(coins>0)
			{
				upkey=true;
				if(optionsscript.soundoff==false)
				{
					if(hero.audio.isPlaying==false)
					{
						hero.audio.Play();
						stopaudio=Time.time;
					}
				}
				coins--;
				Instantiate(sphere,sphereposition,transform.rotation);
			}
			else
			{
				if(hero.audio.isPlaying==true)
					hero.audio.Stop();
				
			}
		}
		else
			upkey=false;
		
		// The cube rolls 1 degree per frame while steering. The hero yaws at most 35 degrees,
		// tracked by counterleft and counterright.
		if(leftkey==true)
		{
			cube.transform.Rotate(0,0,1);
			
			if(counterleft<35)
			{
				counterleft++;
				if (hero)
					hero.transform.Rotate(0,-1,0,Space.World);
			}
		}
		if(rightkey==true)
		{
			cube.transform.Rotate(0,0,-1);
			if(counterright<35)
			{
				counterright++;
				if (hero)
					hero.transform.Rotate(0,1,0,Space.World);
			}
		}
		
		// After release the hero turns back 3 degrees per frame, and the counter drops by 3 until
		// it reaches zero or below.
		if(leftkey==false && counterleft>0)
		{
			counterleft=counterleft-3;
			if (hero)
				hero.transform.Rotate(0,3,0,Space.World);
		}
		if(rightkey==false && counterright>0)
		{
			counterright=counterright-3;
			if (hero)
				hero.transform.Rotate(0,-3,0,Space.World);
		}

		// Cuts the fire sound fireaudio (1) second after it started.
		if(Time.time>(stopaudio+fireaudio))
		{
			hero.audio.Stop();
		}

		}
	}

	/// <summary>
	/// Only the pause is handled here. On resume the game stays paused until Escape or the Resume
	/// button is used.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus==true)
		{
			pause=true;
			Time.timeScale=0;
		}
	}


	void OnGUI()
	{

	
		GUI.skin=myguiskin;

		if(!pause)
		{	
			GUI.Label(new Rect(Screen.width-Screen.width/5,Screen.height/15,Screen.width/2,Screen.height/10),"Score : "+score);
			GUI.Label( new Rect(Screen.width-Screen.width/5,Screen.height/8,Screen.width/2,Screen.height/10),"Bullets : "+coins);
			
			
			// The measured widths of these sample strings size the name labels. The health bars
			// then start right after those labels.
			Vector2 pSize=GUI.skin.label.CalcSize(
				new GUIContent("Playerrrr"));
			Vector2 eSize=GUI.skin.label.CalcSize(
				new GUIContent("Enemyyii"));
			
			Rect pl=new Rect(Screen.width/
				50,Screen.height/15,pSize.x,
				Screen.height/10);
			GUI.Label(pl,"Player ");
			 
			// The bar width in pixels equals playerhealth, so 200 health draws a 200-pixel bar.
			GUI.DrawTexture(new Rect(Screen.width/50+pl.width,
				Screen.height/15,playerhealth,Screen.height/20),
				aTexture);
			
			
			// With zero enemy health, en stays a zero-width rect and its label is skipped. The bar
			// then starts at Screen.width/50 with zero width.
			Rect en=new Rect();
			if(enemyhealth!=0){
				en=new Rect(Screen.width/
				50,Screen.height/7,eSize.x,
				Screen.height/10);
			
				GUI.Label(en,"Enemy ");
			}
			
			GUI.DrawTexture(new Rect(Screen.width/50+en.width,
				Screen.height/7,enemyhealth,Screen.height/20),
				bTexture);
			
			
			// These textures only mark the sides. The touch zones themselves are the screen
			// quarters tested in Update.
			if(optionsscript.mode==0){

		
		
			GUI.DrawTexture( new Rect(Screen.width/12,Screen.height-Screen.height/3,
				Screen.width/11 ,Screen.width/11), LeftTexture);
			
			GUI.DrawTexture( new Rect(Screen.width-Screen.width/6,Screen.height-Screen.height/3,
				Screen.width/11 ,Screen.width/11), RightTexture);
			}
		}
		
		else if(pause)
		{
			GUI.Label( new Rect(Screen.width/2-Screen.width/30,Screen.height/10,Screen.width/5,Screen.height/10),"Pause Menu");
			
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/15,Screen.height/2-Screen.height/5,Screen.width/5,Screen.height/10),"Resume"))
			{
				pause=false;
				Time.timeScale=1;
				
			}
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/15,Screen.height/2,Screen.width/5,Screen.height/10),"Restart"))
			{
				
				// Reloading the scene runs Awake again, which restores the statics and timeScale.
				Application.LoadLevel("sleepyscene");
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/15,Screen.height/2+Screen.height/5,Screen.width/5,Screen.height/10),"Main Menu"))
			{
				// Resets pause, timeScale and robotscript.playing here, since these statics
				// outlive the scene change.
				Application.LoadLevel("mainmenu");
				pause=false;
				Time.timeScale=1;
				robotscript.playing=false;
			}
		}
	}
}
