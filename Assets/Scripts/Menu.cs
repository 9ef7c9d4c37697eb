/*
 * Draws the game's start menu with immediate-mode GUI and keeps audio and control settings in
 * PlayerPrefs. Start gives the sound setting a default, Update handles the Escape key and keeps
 * the music-off object in step with the saved music flag, and OnGUI draws one of three screens
 * each frame. Those screens are the main menu, the settings panel and the quit dialog, chosen by
 * the isMainMenu, setting and isQuit flags. The settings panel reads and writes the steering mode
 * on a car controller found in the scene. Each button plays the click sound only while "Sound
 * Status" holds "True".
 */
using UnityEngine;
using UnityEngine.UI;



public class Menu : MonoBehaviour
{
    public bool  credit;
    public Texture gName, green, red;
    /// <summary>
    /// Every panel and button looks up its style by index in customStyles, so this skin must define
    /// styles at least up to index 17.
    /// </summary>
    public GUISkin mySkin;
    public bool isQuit, Set_Bool, isMainMenuHelp;
    public AudioClip btn_click;
    public GameObject musicOff;
    public Texture helpText, creditPage, rod;
    /// <summary>
    /// Runs once. It sets the saved flags that the rest of the menu reads before any GUI frame is
    /// drawn.
    /// </summary>
    void Start()
    {
        PlayerPrefs.SetInt("HideBanner1", 0);
        AudioListener.volume = 1;
        
        credit = false;

        // GetInt returns 0 for a missing key, so on a first run with no saved value the music-off
        // object is switched on.
        if (PlayerPrefs.GetInt("my_music_start") == 0)
        {
            musicOff.SetActive(true);
        }

        // GetString returns an empty string for a missing key, so any value other than "False"
        // becomes "True". A fresh install therefore starts with sound on, and only an explicit
        // "False" is kept.
        if (PlayerPrefs.GetString("Sound Status") == "False") // initial sound off
        {
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
        }
        else // initial sound on
        {
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
        }
    }
    public bool LoadAds;
    void Update()
    {
        // Escape opens the quit dialog, and a second press closes it again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isQuit = !isQuit;
            
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                }
            
        }
        // This runs every frame, so musicOff always follows "my_music" within one frame. It also
        // overrides the object state set in Start, because a missing key reads as 0 and hides
        // nothing.
        if (PlayerPrefs.GetInt("my_music") == 0)
        {
            musicOff.SetActive(true);
        }
        else
        {
            musicOff.SetActive(false);
        
        }
        }
    /// <summary>
    /// isMainMenu and setting are switched together by the gear and back buttons, so only one of
    /// the two pages is drawn at a time.
    /// </summary>
    bool isMainMenu = true, setting;

    void OnGUI()
    {
        if (isQuit == false)
        {
            // Every rectangle is a fraction of the screen, so the layout scales with resolution.
            // At 1920x1080, for example, the play button below becomes x 192, y 594, 480 wide and
            // 135 high.
            GUI.Box(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width * 1f, Screen.height * 1f), string.Empty, mySkin.customStyles[1]);
            if (isMainMenu == true)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.10f, Screen.width * 0.35f, Screen.height *0.35f), gName);
                GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.5f, Screen.width * 0.05f, Screen.height * 0.45f), rod);
                if (GUI.Button(new Rect(Screen.width * 0.875f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, mySkin.customStyles[0]))
                {
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                    }
                    setting = true;
                    isMainMenu = false;
                }




                // Shows the activity indicator before the scene change so the user sees a spinner
                // while "ModeSelection" loads.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height *0.125f), string.Empty, mySkin.customStyles[2]))
                {
                    Load();
                    Application.LoadLevel("ModeSelection");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                    }
                }
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.72f, Screen.width * 0.25f, Screen.height *0.125f), string.Empty, mySkin.customStyles[3]))
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                    }
                }
            }
            if (setting)
            {

                // The music value is read once at the top of the frame, so a toggle made this
                // frame swaps the button style on the next frame.
                string myMusicSet = PlayerPrefs.GetString("Music On");
                GUI.Box(new Rect(Screen.width * 0.01f, Screen.height * 0.125f, Screen.width * 0.6f, Screen.height * 0.6f), string.Empty, mySkin.customStyles[4]);


                if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.85f, Screen.width * 0.15f, Screen.height *0.1f), string.Empty, mySkin.customStyles[12]))
                {
                    setting = false;
                    isMainMenu = true;
                }

                // Each FindObjectOfType call here needs a RCCCarControllerV2 in the scene. The
                // green dot marks the active mode: the upper row when steeringWheelControl is
                // true, and the lower row otherwise.
                if (!FindObjectOfType<RCCCarControllerV2>().steeringWheelControl)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.175f, Screen.height * 0.28f, Screen.width *0.025f, Screen.height *0.03f), red);
                    GUI.DrawTexture(new Rect(Screen.width * 0.175f, Screen.height * 0.5f, Screen.width *0.025f, Screen.height *0.03f), green);
                }
                else
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.175f, Screen.height * 0.28f, Screen.width *0.025f, Screen.height *0.03f), green);
                    GUI.DrawTexture(new Rect(Screen.width * 0.175f, Screen.height * 0.5f, Screen.width *0.025f, Screen.height *0.03f), red);
                }

                // This button only changes state when steering-wheel mode is off, so pressing it
                // again while that mode is on does nothing. "Controls" is saved as 0 for this
                // mode.
                if (GUI.Button(new Rect(Screen.width * 0.125f, Screen.height * 0.325f, Screen.width *0.125f, Screen.width *0.1f), string.Empty, mySkin.customStyles[6]))
                {
                    if (!FindObjectOfType<RCCCarControllerV2>().steeringWheelControl)
                    {
                        PlayerPrefs.SetInt("Controls", 0);
                        FindObjectOfType<RCCCarControllerV2>().steeringWheelControl = true;
                    }
                }

                // Always switches to the other control mode and saves "Controls" as 1, whatever
                // mode was active.
                if (GUI.Button(new Rect(Screen.width * 0.125f, Screen.height * 0.55f, Screen.width *0.125f, Screen.width *0.075f), string.Empty, mySkin.customStyles[6]))
                {
                    PlayerPrefs.SetInt("Controls", 1);
                    FindObjectOfType<RCCCarControllerV2>().steeringWheelControl = false;
                }



                // Style 8 is drawn while music is on and style 9 while it is off. A click flips
                // "Music On", "Music" and "my_music" together so they stay in agreement, and
                // Update then keeps musicOff matching "my_music".
                if (myMusicSet == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.415f, Screen.width *0.15f, Screen.width *0.05f), string.Empty, mySkin.customStyles[8]))
                    {
                        PlayerPrefs.SetString("Music On", "False");
                        PlayerPrefs.Save();
                        musicOff.SetActive(true);
                        PlayerPrefs.SetInt("Music", 0);
                        PlayerPrefs.Save();
                        PlayerPrefs.SetInt("my_music", 0);
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                        }

                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.415f, Screen.width *0.15f, Screen.width *0.05f), string.Empty, mySkin.customStyles[9]))
                    {
                        PlayerPrefs.SetString("Music On", "True");
                        PlayerPrefs.Save();
                        musicOff.SetActive(false);
                        PlayerPrefs.SetInt("Music", 1);
                        PlayerPrefs.Save();
                        PlayerPrefs.SetInt("my_music", 1);
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                        }
                    }
                }


                string SoundState = PlayerPrefs.GetString("Sound Status"); // Sound On/Off  

                // The click check below runs after the new value is saved. Turning sound off is
                // therefore silent, and turning it on plays the click.
                if (SoundState == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.58f, Screen.width *0.15f, Screen.width *0.05f), string.Empty, mySkin.customStyles[10]))
                    {
                        PlayerPrefs.SetString("Sound Status", "False");
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                        }
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.58f, Screen.width *0.15f, Screen.width *0.05f), string.Empty, mySkin.customStyles[11]))
                    {
                        PlayerPrefs.SetString("Sound Status", "True");
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                        }
                    }
                }
            }
        }
        else
        {
            // The quit dialog replaces the whole menu. It is drawn instead of both pages, so they
            // get no input while it is open.
            GUI.Box(new Rect(Screen.width * 0.00f, Screen.height * 0.00f, Screen.width * 1f, Screen.height * 1f), string.Empty, mySkin.customStyles[14]);
            GUI.Box(new Rect(Screen.width * 0.5f, Screen.height * 0.5f, Screen.width * 0.4f,Screen.height * 0.3f), string.Empty, mySkin.customStyles[17]);
            if (GUI.Button(new Rect(Screen.width * 0.125f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.125f), string.Empty, mySkin.customStyles[15]))
            {
                Application.Quit();
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                }
            }

            if (GUI.Button(new Rect(Screen.width * 0.125f, Screen.height * 0.7f, Screen.width * 0.25f, Screen.height * 0.125f), string.Empty, mySkin.customStyles[16]))
            {
                // Closing the dialog here does the same as a second Escape press, and it leaves
                // the page that was open underneath unchanged.
                isQuit = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20f);
                }
            }
        }
    }
    /// <summary>
    /// Starts the platform's large spinner. Nothing in this class stops it, so it stays up until
    /// the next scene replaces this one.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
