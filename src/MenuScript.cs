/*
 * Drives the main menu. Awake and Start reset the public static flags and audio. Update counts
 * frames and follows optionsscript.soundoff every frame. OnGUI draws the title and five buttons
 * stacked in the right third of the screen, each loading a scene or quitting the app. Before the
 * options scene loads, the Options button copies optionsscript's sound and mode values into this
 * class's statics.
 */
using UnityEngine;

[System.Serializable]
public class MenuScript : MonoBehaviour {
 public GUISkin myguiskin; //gui skin var
 public Vector3 position = Vector3.zero; //var for the shape positions
 public Vector3 sphereposition = Vector3.zero;
 public Vector3 collectibleposition = Vector3.zero;
 public Vector3 obstacleposition = Vector3.zero;
 public GameObject cylinder;
 public GameObject cube;
 public GameObject obstacle1; //small cube
 public GameObject obstacle2; //big cube
 public GameObject pipe;
 public GameObject collectible;
 public static int collectibleangle; //rotation for collectible rotation
 public int counterleft; //for shapes move left
 public int counterright; //for shapes move right
 public int timecounter; //to know how long the player is in the menu
 public Vector3 rotation = Vector3.zero;
 public GameObject clone;
 public int i; //counter var
 public static bool activate; //activates the shape animation
 public int randvalue; //random value to determine shape placements
 public float timevar; //a time variable counter
 public bool create; //checks to create shapes
 public int coincounter; //counter for coins in the leftside group
 /// <summary>
 /// Reset to 5 in both Awake and Start.
 /// </summary>
 public static int coinswrap; //wrap the coin after every 5 frames
 public static bool soundoff; //check if sound is off
 /// <summary>
 /// 0 selects the on-screen buttons (touch) and 1 selects tilt, matching how Update reads
 /// optionsscript.mode in Mainflyscript.
 /// </summary>
 public static int mode; //mode is normal (press a btn) or spin (tilt the device)

 public void Awake()
 {
  coinswrap = 5; //initial wrap is 5
  activate = false; //animation is deactivated initially
  soundoff=false; //shall it be sound or not
  mode=0; //normal mode
 }

 public void Start () {
  audio.volume = (1.0f);
  // Leaving a session always passes through here, so robotscript.playing starts each menu visit
  // false.
  robotscript.playing=false; //player is dead shall be reset

  coincounter=0; //counter for coinswrap as per every 5 frames shall be 0
  timevar=0; //timer variable
  create=true; //create shapes

  counterleft=0; //initially 0 units covered
  counterright=0;

  position.x=0; //setting positions of shapes on screen
  position.y=0;
  position.z=15;

  sphereposition.x=0; 
  sphereposition.y=-1;
  sphereposition.z=-4.5f;

  obstacleposition.x=0;
  obstacleposition.y=0;
  obstacleposition.z=15;

  collectibleposition.x=0;
  collectibleposition.y=0;
  collectibleposition.z=15;

  rotation.x=90; //initial rotation is 90 degree, this shall prevent showing the back of shapes in the beginning

  coinswrap=5;
  timecounter=0; //player has just entered the menu
  activate=false; //not active

 }

 public void Update () {
  // Counts frames, not seconds, since the menu opened.
  timecounter++; //increment every frame
  // Volume is forced to full every frame, so changes made elsewhere last only one frame.
  audio.volume = (1.0f);

  if(optionsscript.soundoff==true) //sound control
   audio.Stop();
  else
  if(!audio.isPlaying)
   audio.Play();

 }

 public void OnGUI() { //for the gui
  GUI.skin=myguiskin;
  GUI.skin.button.fontSize = (Screen.width)/40; //button font size changeable
  GUI.skin.label.fontSize = (Screen.width)/36; //label font size changeable
  GUI.Label(new Rect((Screen.width)/2 - Screen.width/10, Screen.height-((Screen.height*9)/10), Screen.width/5, Screen.height/10),"Escape Flying");//gamename display
  // Button tops sit at 1, 3, 5, 7 and 9 thirteenths of the height, each button a tenth tall. On a
  // 1300 px screen that gives tops at 100, 300, 500, 700 and 900, each 130 px tall, with 70 px
  // gaps.
  if(GUI.Button(new Rect(Screen.width-Screen.width/3, (Screen.height*1)/13, Screen.width/5,Screen.height/10),"New Game")) //newgame btn
  {
   Application.LoadLevel("sleepyscene");
  }
  if(GUI.Button(new Rect(Screen.width-Screen.width/3, (Screen.height*3)/13, Screen.width/5,Screen.height/10),"Options")) //options btn
  {
   // Copied so the options scene starts with the current settings.
   soundoff=optionsscript.soundoff; //options must have sound set properly
   mode=optionsscript.mode; //options must have mode set properly
   Application.LoadLevel("optionsscene"); //this is the level name of the options level
  }
  if(GUI.Button(new Rect(Screen.width-Screen.width/3, (Screen.height*5)/13, Screen.width/5,Screen.height/10),"Stats")) //stats btn
  {
   Application.LoadLevel("scoremenuscene");
  }
  if(GUI.Button(new Rect(Screen.width-Screen.width/3, (Screen.height*7)/13, Screen.width/5,Screen.height/10),"Help & About")) //help & about btn
  {
   Application.LoadLevel("help&aboutscene");
  }
  if(GUI.Button(new Rect(Screen.width-Screen.width/3, (Screen.height*9)/13, Screen.width/5,Screen.height/10),"Quit")) //quit btn
  {
   Application.Quit();
  }
 }
}
