/*
 * Runs one play session. Awake resets the public static state (score, health, star and obstacle
 * counts, pause, hit), which other scripts can read. Start places three height bands of obstacles
 * on each side of x = 0. Each unpaused frame, Update raises the score, drains health on a timer,
 * spawns a pair of stars while starcount allows, and turns tilt, touch or arrow keys into the
 * leftkey and rightkey flags that move and tilt the bird. OnGUI shows either the health and score
 * display or the pause menu, depending on pause; every pause path also sets Time.timeScale to 0.
 */
using UnityEngine;

[System.Serializable]
public class Mainflyscript : MonoBehaviour {

 public Vector3 starposition = Vector3.zero;
 public Vector3 shockposition = Vector3.zero;
 public GameObject background;
 public GameObject background1;
 public static int score; //player's score counter !!
 public GameObject bird; //bird GameObject
 public bool leftkey, rightkey;
 /// <summary>
 /// Stars still waiting to be spawned; Update spawns a pair when this is above 1 and subtracts 2,
 /// and this class never raises it again.
 /// </summary>
 public static int starcount;
 public GameObject star; //star GameObject
 /// <summary>
 /// Obstacles per side per band in Start; the holder arrays have 3 slots, so this must not exceed 3
 /// when Start runs.
 /// </summary>
 public static int shockcount;
 public GameObject GUIholder,GUIHolderHS;
 public static bool pause;
 public GameObject shock1; //shock1 gameobject
 public GameObject shock2; //shock2 gameobject
 public GameObject backplane; //backplane for clouds group
 public GUISkin myguiskin; //the gui skin var
 /// <summary>
 /// Also used directly as the health bar's pixel width in OnGUI, so full health (200) draws a 200
 /// px bar inside the 210 px box.
 /// </summary>
 public static int playerhealth; //the player's health
 public Texture2D aTexture; //the playerhealth texture
 public Texture2D emptytexture; //player's health texture border
 /// <summary>
 /// Time of the last health decrement, compared against firetime in Update.
 /// </summary>
 public float createtime;
 public float firetime; //time between two decrements of the player's health
 /// <summary>
 /// Once true, score, health drain and bird movement stop for the rest of the scene.
 /// </summary>
 public static bool hit; //checks if game whether has to freeze or not
 /// <summary>
 /// anglecounter counts degrees of left tilt applied and anglecounter1 degrees of right tilt; the
 /// bird's net z rotation is their difference.
 /// </summary>
 public int anglecounter; //these 2 vars check how much the player is rotating
 public int anglecounter1;
 public int i; //counter var
 public Texture2D LeftTexture, RightTexture; //reference for left right tilting
 /// <summary>
 /// The l arrays hold obstacles at positive x and the r arrays those at negative x; the digit is
 /// the height band.
 /// </summary>
 public GameObject[] holderArrayl1, holderArrayl2,holderArrayl3,holderArrayr1,holderArrayr2,holderArrayr3; //the arrays for cloning the obstacles
 /// <summary>
 /// Unity runs every Awake before any Start, so these statics are reset before other scripts' Start
 /// methods read them.
 /// </summary>
 public void Awake()
 {
  score=0; //score is initially 0
  starcount=2; //2 good objects per group
  shockcount=3; //3 bad objects per group

  pause=false; //game is initially not paused 

  // Health drops by at most 1 per frame and only after more than 0.05 s has passed. At a steady 60
  // fps that is every fourth frame, so 200 lasts roughly 13 seconds.
  playerhealth=200; //player health is initially fully charged

  hit=false; //player in the beginning is not hit

 }

 public void Start () {

  i=0;

  leftkey=false; //initially the game isn't playing
  rightkey=false;

  starposition.x=0; //setting the star object's initial position !!
  starposition.y=0;
  starposition.z=27;

  shockposition.x=0; //setting the initial position of shock objects
  shockposition.y=0;
  shockposition.z=27; 

  // The first health decrement comes just over 0.05 s after Start.
  createtime=Time.time; //the initial creation time shall be, the time now

  anglecounter=0; //player isn't rotated
  anglecounter1=0;


  firetime=0.05f; //frequency shall be 0.05f

  holderArrayl1=new GameObject[3]; //initializations (the arrays)
  holderArrayl2=new GameObject[3];
  holderArrayl3=new GameObject[3];
  holderArrayr1=new GameObject[3];
  holderArrayr2=new GameObject[3];
  holderArrayr3=new GameObject[3];

//DECLARATION OF OBSTACLES AT DIFFERENT LEVELS

        i=0;
 // Random.value is in 0..1, so band 1 puts x in 0..40 (or -40..0) and y in 25..48. Bands 2 and 3
 // add 50 and 100 to y, leaving 27 units between bands.
 while(i < shockcount)  //obstacles on the left of middle line
        {
  shockposition.x=(Random.value*40); //random x and y for the position
  shockposition.y=(Random.value*23+25);
  // Exactly one slow shock2 per side per band; which slot holds it depends on the index tested.
  if(i==2)
   holderArrayl1[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0)); //instantiate the shock2 object i.e. the slower obstacle
  else
   holderArrayl1[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0)); //this is for the faster objects
  shockposition.x=(Random.value*-40);//the random value shall now be negative as we are dealing with objects on the right
  shockposition.y=(Random.value*23+25); //same y as above
  if(i==1)
   holderArrayr1[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0)); //instantiate the slow obstacle
  else
   holderArrayr1[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0)); //instantiate the fast obstacle
                 i++;  //increment i for the next obstacles
        }
        i=0; 
 while(i < shockcount) 
        {
  shockposition.x=(Random.value*40);
  shockposition.y=(Random.value*23+75); //obstacles on the next levels, up from the first
  if(i==0)
   holderArrayl2[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0));
  else
   holderArrayl2[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0));
  shockposition.x=(Random.value*-40);
  shockposition.y=(Random.value*23+75);
  if(i==0)
   holderArrayr2[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0));
  else
          holderArrayr2[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0));
  i++; //increment after each object
        }
        i=0;
 while(i < shockcount) 
        {
                 shockposition.x=(Random.value*40);
   shockposition.y=(Random.value*23+125); //obstacles for the third level which is above the level 2 and level 1
   if(i==2)
    holderArrayl3[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0));
   else
    holderArrayl3[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0));
   shockposition.x=(Random.value*-40);
   shockposition.y=(Random.value*23+125);
   if(i==2)
    holderArrayr3[i]=(GameObject)Instantiate(shock2,shockposition,Quaternion.Euler(0,0,0));
   else
    holderArrayr3[i]=(GameObject)Instantiate(shock1,shockposition,Quaternion.Euler(0,0,0));
   i++;
        }

    }

 /// <summary>
 /// Only the pausing case is handled, so when the app comes back, pause stays true and play resumes
 /// through Resume or escape.
 /// </summary>
 public void OnApplicationPause(bool pauseStatus) { //checks if the application is paused
  if(pauseStatus==true)
  {
   pause=true;  //also disable the timer to prevent damaging of player's health if the game is closed
   Time.timeScale=0;
  }

 }

 public void Update () {

		//audio control
  if(optionsscript.soundoff==true)
   audio.Stop();
  else
  if(!audio.isPlaying)
   audio.Play();

  // Update keeps running when timeScale is 0, which is why escape is read before the pause check.
  // Time.time also freezes, so the health timer stops.
  if(Input.GetKeyDown("escape"))
  {
   if (!pause){
    pause = true;
    Time.timeScale = 0;
   }
   else
   {
    pause = false;
    Time.timeScale = 1;
   }
  }

  if(!pause) //if the game isn't paused
  {
   if(hit==false) //if the player hasn't been hit
   {
    // Score counts frames, so it grows faster at higher frame rates.
    score++; //increment score by 1 per frame
    if(playerhealth<=0) //if health becomes 0, then the player is said to be hit
    {
     // Setting hit stops the drain and movement for any frames left before the scene changes.
     hit=true;
     Application.LoadLevel("aftergamescene");
    }
    if(Time.time> createtime + firetime) //time difference = 0.05f seconds
    {
     createtime=Time.time;
     playerhealth--; //decrement playerhealth by 1 on each update !!
    }
   }
   // Only pairs are spawned, so an odd remainder of 1 never spawns. Starting from 2, exactly one
   // pair appears.
   if(starcount > 1)
   {
    starposition.x=(Random.value*40); //2 star objects are created with random position between 0 and 40
    starposition.y=(Random.value*23+25);
    Instantiate(star,starposition,Quaternion.Euler(270,0,0));
    starposition.x=(Random.value*-40);//on the rightside, the value would be from 0 to -40
    starposition.y=(Random.value*23+25);
    Instantiate(star,starposition,Quaternion.Euler(270,0,0));
    starcount-=2; //deduct from starcount which is basically how many star objects are there in the scene
   }
   //for normal controls
   if(optionsscript.mode==1) {
    // The thresholds are asymmetric: right past 0.2, left below -0.13, and both cleared in
    // between. At exactly 0.2 or -0.13 no branch runs, so the flags keep their last values.
    if(Input.acceleration.x > .2f)
    {
     rightkey=true;
                leftkey=false; //for right key tilt
    }
    else
    if(Input.acceleration.x < -.13f)
    {
     leftkey=true;
                rightkey=false; //for left key tilt
    }
    else
                    if(Input.acceleration.x < .2f) //for no key tilt
     if(Input.acceleration.x > -.13f)
                    {
                        leftkey=false;
                        rightkey=false;
                    }
   }
   else {
    // Only touches that begin or end in the outer quarters count. On an 800 px wide screen that is
    // x < 200 for left and x > 600 for right; touches in the middle are ignored.
    if(Input.touchCount > 0) //count number of touches on the screen
     for (int i = 0; i < Input.touchCount; i++) {
      Touch touch = Input.GetTouch(i);
      if(touch.phase == TouchPhase.Began) {
       if(touch.position.x < Screen.width/4) //1 finger for left key tilt
       {
        leftkey=true;
        rightkey=false;
       }
       else if(touch.position.x > Screen.width-Screen.width/4) //1 finger for right key tilt
       {
        rightkey=true;
        leftkey=false;
       }
      }
      else if(touch.phase == TouchPhase.Ended) //stop rotation on release of button
       if(touch.position.x < Screen.width/4)
       {
        leftkey=false;
        rightkey=false;
       }
       else if(touch.position.x > Screen.width-Screen.width/4)
       {
        rightkey=false;
        leftkey=false;
       }
     }
   }

   // Keys are read in both modes after tilt or touch, so a key pressed this frame overrides them
   // for this frame.
   if(Input.GetKeyDown("left")) //when the key is pressed
   {
    leftkey=true;
    rightkey=false;
   }
   if(Input.GetKeyUp("left")) //when the key is released
   {
    leftkey=false;
    rightkey=false;
   }
   if(Input.GetKeyDown("right")) //same behavior as left key
   {
    leftkey=false;
    rightkey=true;
   }
   if(Input.GetKeyUp("right"))
   {
    leftkey=false;
    rightkey=false;
   }
   if(hit == false)
   {
    if(leftkey==true) //if leftkey is true
    {
     // The check comes before the step, so the bird can end up to 0.5 past ±40 before it stops.
     if(bird.transform.position.x > -40)
     {
      bird.transform.position = new Vector3(bird.transform.position.x - 0.5f, bird.transform.position.y, bird.transform.position.z); //increment or decrement by 0.5f in relation to left or right
     }
     // Tilt builds up 1 degree per frame to at most 20 while held.
     if(anglecounter < 20) //rotationcounter shall be less than 20 in order not to get past 20 degree rotation
     {
      anglecounter++; //increment anglecounter on each update when left key pressed
      bird.transform.Rotate(0, 0, 1); //rotate by 1 degree, up to 20
     }
    }
    if(rightkey==true) //same as above
    {
     if(bird.transform.position.x < 40)
     {
      bird.transform.position = new Vector3(bird.transform.position.x + 0.5f, bird.transform.position.y, bird.transform.position.z);
     }
     if(anglecounter1 < 20)
     {
      anglecounter1++;
      bird.transform.Rotate(0, 0, -1);
     }
    }
    // Each side unwinds 1 degree per frame on its own once its flag is false, bringing the bird
    // back level.
    if(leftkey==false && anglecounter>0) //on no keypress and anglecounter isn't 0, decrement
    {
     anglecounter--;
     bird.transform.Rotate(0, 0, -1);
    }
    if(rightkey==false && anglecounter1>0)
    {
     anglecounter1--;
     bird.transform.Rotate(0, 0, 1);
    }
   }

  }
  else
  {
   // Clearing the flags while paused means a key or touch held through the pause must be pressed
   // again.
   leftkey=false;
   rightkey=false;
  }
 }

 public void OnGUI() //for gui
 {
  GUI.skin=myguiskin;
  // Font sizes scale with screen width; at 800 px, buttons get 20 and labels 22.
  GUI.skin.button.fontSize = (Screen.width)/40;
  GUI.skin.label.fontSize = (Screen.width)/36;
  if(!pause) {
   GUI.Label(new Rect(Screen.width - Screen.width/5, Screen.height/15,Screen.width/2,Screen.height/10),"Score : "+score); //score display
   // The label is sized to this longer text so the health bar starts clear of the "Player " label.
   Vector2 barLabelSize = GUI.skin.label.CalcSize(new GUIContent("Playerrrr"));
   Rect barPosition = new Rect(Screen.width/50,Screen.height/15, barLabelSize.x,Screen.height/10);
   GUI.Label(barPosition,"Player "); //player health display
   GUI.Box(new Rect(Screen.width/50 + barPosition.width, Screen.height/18, 210, Screen.height/13), emptytexture); //player health bar
   GUI.DrawTexture(new Rect(Screen.width/50 + barPosition.width, Screen.height/15, playerhealth,Screen.height/20), aTexture);
   if(optionsscript.mode==0) {
    // Both button images sit inside the outer quarters that Update reads touches from.
    GUI.DrawTexture(new Rect(Screen.width/12,Screen.height/2+Screen.height/4,Screen.width/13,Screen.width/13), LeftTexture);//left button
    GUI.DrawTexture(new Rect(Screen.width-Screen.width/6,Screen.height/2+Screen.height/4,Screen.width/13,Screen.width/13), RightTexture);//right button
   }
  }
  else
  { //pause menu
   GUI.Label(new Rect(Screen.width/2 - (Screen.width/30), Screen.height/10, Screen.width/5, Screen.height/10),"Pause Menu");
   if(GUI.Button(new Rect(Screen.width/2 - (Screen.width/15), Screen.height/2-(Screen.height/5), Screen.width/5,Screen.height/10),"Resume")) //resume button of pause menu
   {
    pause=false;
    Time.timeScale=1;
   }
   if(GUI.Button(new Rect(Screen.width/2 - (Screen.width/15), Screen.height/2, Screen.width/5,Screen.height/10),"Restart")) //restart level
   {
    // Time.timeScale carries over between scenes, so it is restored before loading or the new
    // scene would start frozen.
    Time.timeScale=1;
    Application.LoadLevel("sleepyscene");
   }
			if(GUI.Button(new Rect(Screen.width/2 - (Screen.width/15), Screen.height/2+Screen.height/5, Screen.width/5,Screen.height/10),"Main Menu")) //back to main menu
					{
						Application.LoadLevel("mainmenu");
						pause=false;
						Time.timeScale=1;
      // These assignments still run in this call, after the LoadLevel request.
      robotscript.playing=false;
					}
  }
 }
}
