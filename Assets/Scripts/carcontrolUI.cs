/*
 * Runs a vehicle level's HUD and end states from one MonoBehaviour. Each frame, Update counts down
 * a 200-second timer, tracks how long the object stays upside down, records level clears in
 * PlayerPrefs, and turns the "Loser"/"Winner" keys into destroy_bool or the "MissionComplete_E"
 * key. OnGUI then draws, in immediate mode, the horn and pause buttons, the pause menu, the timer,
 * a game-over panel and a level-complete panel. Each is gated by isPause, gameover, destroy_bool
 * or "MissionComplete_E". PlayerPrefs is the state shared with other scripts: "Colliding",
 * "Loser", "Winner" and "Sound Status" are read here, and flags such as "level_ads" and
 * "unity_ads" are written.
 */
using UnityEngine;

[System.Serializable]
public class carcontrolUI : MonoBehaviour {
	public bool isPause;
	public AudioClip buttonClick;
	public AudioClip honking;
	public Color textColor;
	public Texture rod;
	public float my_time;
	public float my_score;
	public float score;
	static public int Objectives;
	public float myTimer;
	public string textTime;
	/// <summary>
	/// Becomes true once the countdown has ticked while still above zero; OnGUI draws the timer
	/// only after that.
	/// </summary>
	private bool isInMyTimer;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool startnow;
	/// <summary>
	/// Copied into GUI.depth on every OnGUI call; in Unity a lower depth draws on top of GUI with a
	/// higher one.
	/// </summary>
	static public int guiDepth = 1;
	/// <summary>
	/// These static flags are shared by every instance and keep their values across scene loads;
	/// Start resets only collision_bool.
	/// </summary>
	static public bool collision_bool;
	static public bool destroy_bool;
	static public bool finish_bool;
	static public bool mission_bool;
	static public bool destroyrock_bool;
	public bool mission_bool1;
	static public bool collision_bool_22;
	public int coin_count;
	public int Dimond_count;
	public bool gameover;
	/// <summary>
	/// Seconds the object may stay upside down before gameover is set; refilled to 3 whenever it is
	/// upright again.
	/// </summary>
	public float destroytime;
	public bool CollisionChk;
	/// <summary>
	/// Pause_Ad, Deatth_Ad and levelclr_Ad act as one-shot latches so each ad key is written once
	/// per showing rather than on every GUI pass.
	/// </summary>
	public bool Pause_Ad;
	public bool Deatth_Ad;
	public bool levelclr_Ad;
	public GUISkin guiSkin;
	public GUIStyle style;
	public bool collision_bool_h;
	public bool collision_bool_h_22;
	public int collision_count;


	public void Awake () {


		PlayerPrefs.SetInt ("dst", 1);
	}
	/// <summary>
	/// OnGUI freezes time with timeScale 0 on the pause and end panels, so a freshly loaded level
	/// restores timeScale and clears the completion keys here. Otherwise the level-complete panel
	/// would reappear at once.
	/// </summary>
	public void Start () {
		AudioListener.volume = 1;
		levelclr_Ad= true;
		Deatth_Ad=true;
		PlayerPrefs.SetInt ("Load", 0);
		PlayerPrefs.SetInt ("Pause", 0);
		Time.timeScale=1;
		collision_bool = false;
		collision_count = 0;
		my_time = 0;
		gameover = false; 
		destroytime = 3; 
		mission_bool1 = false;
		time_bool = true;
		PlayerPrefs.SetInt("MissionComplete_E", 0);
		PlayerPrefs.SetInt("level1cleared", 0);
		PlayerPrefs.SetInt("level2cleared", 0);
		PlayerPrefs.SetInt("level3cleared", 0);
		PlayerPrefs.SetInt("level4cleared", 0);

		minutes=0;
		seconds=0;
		fraction=0;
		// This later assignment overrides the one above, so the listener starts each level at 0.6.
		AudioListener.volume = 0.6f;
		// 200 seconds shows as "03:20:00" on the HUD.
		myTimer=200;
		startnow=true;
	}

	static public bool time_bool;

	public void Update () {

		if (PlayerPrefs.GetInt("Colliding") == 1) {
			gameover=true;
		}

		// The order matters: Levelclear reads "MissionComplete_E" before the Winner check below
		// sets it, so a clear is saved one frame after "Winner" becomes 1.
		mytime();
		Levelclear();
		Destroy();
		// Only the exact pairs Loser=1/Winner=0 and Loser=0/Winner=1 act; both 0 or both 1 leaves
		// every flag unchanged.
		if (PlayerPrefs.GetInt("Loser") == 1 && PlayerPrefs.GetInt("Winner") == 0){
			destroy_bool = true;
			PlayerPrefs.SetInt("MissionComplete_E", 0);
		}
		else if (PlayerPrefs.GetInt("Loser") == 0 && PlayerPrefs.GetInt("Winner") == 1){
			PlayerPrefs.SetInt("MissionComplete_E", 1);
		}
	}

	/// <summary>
	/// The dot product of world up and the object's up is the cosine of its tilt. It is negative
	/// only when tilted past 90°, so the 3-second budget drains only while the object is upside
	/// down. A value of exactly 0, lying on its side, neither drains nor refills it. At 60 fps the
	/// budget runs out after about 180 frames.
	/// </summary>
	public void Destroy(){
		if (Vector3.Dot(Vector3.up, transform.up) < 0)
			destroytime -= Time.deltaTime;
		else if (Vector3.Dot(Vector3.up, transform.up) > 0)
			destroytime = 3;
		// Once the budget is spent, a new destroy1 call is scheduled every frame until time stops;
		// each call only sets gameover.
		if (destroytime <= 0)
			Invoke ("destroy1", 0.1f);
	}

	/// <summary>
	/// Converts the remaining time into the HUD fields. For example, myTimer 125.37 gives minutes
	/// 2, seconds 5 (125.37 % 60 = 5.37) and fraction 37, shown as "02:05:37". When the timer
	/// reaches zero or below, the fields keep their last positive values and gameover follows 0.1 s
	/// later.
	/// </summary>
	public void mytime(){
		if(startnow==true){
		// While paused, timeScale is 0, so deltaTime would add nothing anyway; this check also
		// skips the subtraction.
		if(isPause == false)
		myTimer -= Time.deltaTime;
		if (myTimer > 0) 
		{
		isInMyTimer=true;
		minutes=(int)(myTimer/60);
		seconds=(int)(myTimer%60);
		fraction=(int)((myTimer*100)%100);
		}
		if (myTimer <= 0)
		Invoke ("destroy1", 0.1f);
		}
		}


	public void destroy1() { 
		gameover = true; 
	}
	public void delay() {
		mission_bool= false;
	}

	/// <summary>
	/// Runs every frame, so while "MissionComplete_E" stays 1 the matching key is rewritten and
	/// saved each frame. Only the exact scene names listed are matched; any other name records
	/// nothing.
	/// </summary>
	public void Levelclear() {
		if (Application.loadedLevelName == "ModeSelection") {
			PlayerPrefs.SetInt("level 1", 1);
			PlayerPrefs.Save();
		}
		if ((Application.loadedLevelName == "Level 1") && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level1_clr", 1);
			PlayerPrefs.Save();

			// Invoke uses scaled time, so delay fires only after timeScale is above zero again;
			// OnGUI holds it at 0 while the level-complete panel shows.
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 2" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level2_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 3" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level3_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 4" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level4_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 5" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level5_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 6" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level6_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 7" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level7_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 8" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level8_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 9" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level9_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 11" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level11_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 12" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level12_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 13" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level13_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 14" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level14_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 15" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level15_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 16" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level16_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 17" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level17_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 18" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level18_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 19" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level19_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 21" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level21_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 22" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level22_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 23" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level23_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 24" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level24_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 25" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level25_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 26" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level26_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 27" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level27_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 28" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level28_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
		if (Application.loadedLevelName == "Level 29" && PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			PlayerPrefs.SetInt("level29_clr", 1);
			PlayerPrefs.Save();
			Invoke("delay", 1);
		}
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event; GUI.Button returns true
	/// only on the event carrying the click.
	/// </summary>
	public void OnGUI() {

		GUI.skin = guiSkin;
		GUI.depth = guiDepth;

		// The font scales with screen width: 1920 pixels gives size 64.
		guiSkin.customStyles[0].fontSize = Screen.width/30;
		style.normal.textColor = Color.yellow;
		if (isPause==false && gameover==false)
			if (GUI.Button (new Rect (Screen.width*0.05f, Screen.height*0.35f, Screen.width*0.1f, Screen.width*0.1f), "", guiSkin.customStyles[15] )) {
				// "Sound Status" is compared as the exact string "True"; any other value, or a
				// missing key, stays silent.
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(honking,20);
			}

		// Input.GetKey is true for as long as Escape is held, so holding it pauses again even
		// right after resuming.
		if (isPause==false && gameover==false)
		if (GUI.Button (new Rect (Screen.width*0.01f, Screen.height*0.085f, Screen.width*0.05f, Screen.width*0.05f), "", guiSkin.customStyles[5] )||Input.GetKey(KeyCode.Escape))
		{
			PlayerPrefs.SetInt("Pause",1);
			isPause=true;
			// Muting the listener and setting timeScale to 0 also stops the countdown and the
			// upside-down budget, since both rely on deltaTime.
			AudioListener.volume = 0;
			if (PlayerPrefs.GetString ("Sound Status") == "True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick,20);

			Pause_Ad=true;
			Time.timeScale=0;

		}

		

		if(isPause == true){

			// Writes "level_ads" once per pause, because the latch is rearmed only by the pause
			// button.
			if(Pause_Ad==true){
				PlayerPrefs.SetInt("level_ads",1);
				Pause_Ad=false;
			}
			GUI.Box (new Rect (Screen.width *0, Screen.height *0, Screen.width, Screen.height), "", guiSkin.customStyles[6]);
			GUI.Box (new Rect (Screen.width*0.35f, Screen.height*0.1f, Screen.width*0.3f, Screen.height*0.1f), "", guiSkin.customStyles[14]);
			GUI.Box (new Rect (Screen.width*0.2f, Screen.height*0.5f,Screen.width*0.05f, Screen.height*0.45f), "", guiSkin.customStyles[17]);
			// Resume restores the full volume of 1 rather than the 0.6 set in Start.
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.55f, Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[7] ))
			{
				AudioListener.volume = 1;
				isPause=false;
				Time.timeScale=1;
				PlayerPrefs.SetInt("int_adds",0);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.675f,  Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[8]))
			{
				AudioListener.volume = 1;
				Time.timeScale=1;
				isPause=false;
				// Reloads the current build index; the new scene's Start then resets the timer,
				// the flags and the volume.
				Application.LoadLevel (Application.loadedLevel);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.81f,  Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[9]))
			{
				Time.timeScale=1;
				isPause=false;
				// Build index 0 is loaded without restoring the volume; Start in that scene is
				// left to set it.
				Application.LoadLevel (0);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}


		}

		// Drawn only while playing, so the pause and end panels hide the timer.
		if (isInMyTimer == true) {
			if(isPause == false && gameover==false){
				GUI.Box (new Rect (Screen.width*0.8f,Screen.height*0.08f, Screen.width*0.25f,Screen.height*0.1f), "", guiSkin.customStyles[16]);
				textTime=string.Format("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
				GUI.Label(new Rect(Screen.width*0.8325f, Screen.height*0.09f, Screen.width*0.15f,Screen.height*0.07f), textTime,guiSkin.customStyles[0]);
			}
		}
		// Either the "Loser" result or a local gameover (collision, flip or timeout) opens this
		// panel, and it reasserts timeScale 0 on every GUI pass.
		if (destroy_bool == true || gameover == true) {
			if(Deatth_Ad==true){
				PlayerPrefs.SetInt("unity_ads",1);
				Deatth_Ad=false;
			}
			Time.timeScale=0;
			GUI.Box (new Rect (Screen.width *0, Screen.height *0, Screen.width, Screen.height), "", guiSkin.customStyles[6]);
			GUI.Box (new Rect (Screen.width*0.325f , Screen.height*0.1f, Screen.width*0.3f,Screen.height*0.1f), "", guiSkin.customStyles[10]);
			GUI.Box (new Rect (Screen.width*0.2f, Screen.height*0.5f, Screen.width*0.05f,Screen.height*0.425f), "", guiSkin.customStyles[17]);
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.55f, Screen.width*0.25f,Screen.height*0.125f), "", guiSkin.customStyles[8])) {
				Time.timeScale=1;
				isPause=false;
				Application.LoadLevel (Application.loadedLevel);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.75f,  Screen.width*0.25f,Screen.height*0.125f), "", guiSkin.customStyles[9])) {
				Time.timeScale=1;
				isPause=false;
				Application.LoadLevel (0);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}

		}
		// This panel can draw in the same pass as the game-over panel when both conditions hold;
		// it is drawn after it, so it paints over it.
		if (PlayerPrefs.GetInt("MissionComplete_E") == 1) {
			if(levelclr_Ad==true){
				PlayerPrefs.SetInt("level_ads",1);
				levelclr_Ad=false;
			}

			Time.timeScale=0;
			GUI.Box (new Rect (Screen.width *0, Screen.height *0, Screen.width, Screen.height), "", guiSkin.customStyles[6]);
			GUI.Box (new Rect (Screen.width*0.325f , Screen.height*0.1f, Screen.width*0.3f,Screen.height*0.1f), "", guiSkin.customStyles[11]);
			GUI.Box (new Rect (Screen.width*0.2f, Screen.height*0.5f,Screen.width*0.05f,Screen.height*0.45f), "", guiSkin.customStyles[17]);
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.55f, Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[12]))
			{
				// The Next button clears the mission key and a static flag on Playertrigger before
				// loading build index + 1. Levels must therefore sit in consecutive build-order
				// slots.
				Playertrigger.Bomb_bool= false;
				PlayerPrefs.SetInt("MissionComplete_E", 0);
				Application.LoadLevel (Application.loadedLevel+1);
				Time.timeScale=1;
			}
			// Retry sets no timeScale here; the reloaded scene's Start restores it to 1.
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.675f,  Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[8]))
			{
				Application.LoadLevel (Application.loadedLevel);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}
			// Clearing "MissionComplete_E" before loading index 0 keeps the next scene from
			// starting with the completion flag set.
			if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.81f,  Screen.width*0.25f, Screen.height*0.125f), "", guiSkin.customStyles[9])) {
				Time.timeScale=1;
				PlayerPrefs.SetInt("MissionComplete_E", 0);
				Application.LoadLevel (0);
				if (PlayerPrefs.GetString ("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
			}
		}
	}
}
