/*
 * Drives a scene's level-select menu with Unity's immediate-mode GUI. Four public bool flags act
 * as a hand-made state machine that switches between a mode-select screen and three level grids.
 * Start opens on mode select. Each OnGUI pass draws whichever screens have their flag set, and a
 * click either flips the flags or starts a scene load. Level unlocking is read from PlayerPrefs
 * integer keys on every pass, and click sounds depend on a PlayerPrefs string. Every scene change
 * except the mode-select back button first calls Load to show the device's loading spinner.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject for the click sounds. The assigned GUISkin must hold
/// at least 22 custom styles, because indices up to 21 are read and a shorter array throws on the
/// first screen that reaches a missing index.
/// </summary>
public class Swapimg : MonoBehaviour {

    /// <summary>
    /// The skin whose customStyles array supplies every button and lock box. Index 1–3 are the mode
    /// buttons, 4 the back buttons, 5–9 and 11–14 the level buttons, and 10 and 15–21 the
    /// locked-slot boxes; index 0 is not read here.
    /// </summary>
    public GUISkin CarSelectMenu;
    /// <summary>
    /// Drawn full-screen first on every screen, so it sits behind everything else in each state.
    /// </summary>
    public Texture levelselection;
    /// <summary>
    /// Drawn full-screen over levelselection, but only on the mode-select screen.
    /// </summary>
    public Texture levelselection1;
    /// <summary>
    /// Header image on the mode-select screen, placed 1.5% in from the left and 10% down, sized 20%
    /// by 12% of the screen.
    /// </summary>
    public Texture levelselection2;
    /// <summary>
    /// Header image shared by all three level grids, centred near 40%–55% of the width.
    /// </summary>
    public Texture levelselection3;
    /// <summary>
    /// True while the mode-select screen shows. Each mode button clears it and sets exactly one of
    /// the three mode flags, so normally only one flag is true at a time.
    /// </summary>
    public bool levelsel_bool;
    public bool timemode_bool;
    public bool rallymode_bool;
    public bool citymode_bool;
    /// <summary>
    /// Played with PlayOneShot at a volume scale of 20 after each button click, if sound is
    /// enabled.
    /// </summary>
    public AudioClip btn_click;
	// Use this for initialization
	void Start ()
	{
	    // Resets whatever the inspector holds, so the scene always opens on mode select whatever
	    // the serialized flag values were.
	    levelsel_bool = true;
	    timemode_bool = false;
	    rallymode_bool = false;
	    citymode_bool = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // GetKey stays true every frame the key is held, so Load and LoadLevel(0) repeat each
	    // frame while it is down. On Android, Unity reports the back button as KeyCode.Escape, so
	    // the back button also leads here.
	    if (Input.GetKey(KeyCode.Escape))
	    {
	        Load();
	        Application.LoadLevel(0);
	    }
	}

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event such as layout and repaint, and
    /// the buttons below only report a click on the matching input event. The four flag checks are
    /// separate ifs, not else-if, and run in the fixed order mode select, time, rally, city. A
    /// click that sets a later flag therefore draws the new screen in the same pass. A back button
    /// in a later block sets levelsel_bool after its block has already run, so mode select appears
    /// on the next pass.
    /// </summary>
    void OnGUI()
    {
        // Assigned on every call so any GUI control drawn without an explicit style also uses this
        // skin.
        GUI.skin = CarSelectMenu;
        if (levelsel_bool)
        {
            // Textures paint in call order, so the background goes first and the overlay after it.
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelselection);
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelselection1);
            GUI.DrawTexture(new Rect(Screen.width*0.015f, Screen.height*0.10f, Screen.width*0.2f, Screen.height*0.12f), levelselection2);
            // The three mode buttons tile side by side across the full screen height: 0.225–0.4,
            // 0.4–0.575 and 0.575–0.875 of the width. On a 1920-wide screen that is 432–768,
            // 768–1104 and 1104–1680 pixels. The label is a single space, so the style's own
            // images carry the look.
            if (GUI.Button(new Rect(Screen.width*0.225f, Screen.height*0, Screen.width*0.175f, Screen.height), " ", CarSelectMenu.customStyles[1]))
            {
                levelsel_bool = false;
                timemode_bool = true;
                rallymode_bool = false;
                citymode_bool = false;
                // Sound plays only on an exact "True" match. A missing key makes GetString return
                // an empty string, so the click stays silent until the setting is saved.
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // Selects the second level grid, which holds levels 11–19.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0, Screen.width * 0.175f, Screen.height), " ", CarSelectMenu.customStyles[2]))
            {
                levelsel_bool = false;
                timemode_bool = false;
                rallymode_bool = true;
                citymode_bool = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // This button is wider (30% of the width) than the other two, and selects the grid
            // holding levels 21–29.
            if (GUI.Button(new Rect(Screen.width * 0.575f, Screen.height * 0, Screen.width * 0.30f, Screen.height), " ", CarSelectMenu.customStyles[3]))
            {
                levelsel_bool = false;
                timemode_bool = false;
                rallymode_bool = false;
                citymode_bool = true;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // Leaves the menu for scene index 0, without calling Load. Its height is taken from
            // Screen.width, so the button keeps a fixed 3:2 shape. On 1920×1080 it is 288×192
            // pixels at (19, 891).
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.825f, Screen.width * 0.15f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[4]))
            {
                Application.LoadLevel(0);
                levelsel_bool = false;
                timemode_bool = false;
                rallymode_bool = false;
                citymode_bool = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
        }
        // Level grid for levels 1–9. Five slots sit in a top row at 26% of the height, and four in
        // a second row at 56%.
        if (timemode_bool)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelselection);
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.10f, Screen.width * 0.15f, Screen.height * 0.10f), levelselection3);

            // The first slot has no unlock check, so Level 1 can always be started. Both sides are
            // Screen.width*0.1, which makes the button square; on a 1920-wide screen it is 192
            // pixels.
            if (GUI.Button(new Rect(Screen.width * 0.110f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[5]))
            {
                levelsel_bool = false;
                // Load runs before LoadLevel so the spinner is already started when the scene load
                // is requested.
                Load();
                Application.LoadLevel("Level 1");
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // Each slot after the first unlocks from the previous level's key: Level 2 needs a
            // nonzero level1_clr, Level 3 needs level2_clr, and so on. GetInt returns 0 for a
            // missing key, so a fresh install sees only Level 1. For example, with level1_clr = 1
            // and level2_clr = 0, Levels 1 and 2 are buttons and slots 3–9 show lock boxes.
            if (PlayerPrefs.GetInt("level1_clr") == 0)
            {
                // The lock box is 0.12 of the width square, offset 0.01 left and up from the
                // 0.1-wide button it replaces, so it covers that button's footprint. Its content
                // is an empty string, so only the style's art shows, and a box does not react to
                // clicks.
                GUI.Box(new Rect(Screen.width * 0.270f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[10]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[6]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 2");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // Same pattern for the third slot: level2_clr gates Level 3, shown with lock style 15.
            if (PlayerPrefs.GetInt("level2_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.430f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[15]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.440f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[7]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 3");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level3_clr gates Level 4 in the fourth top-row slot.
            if (PlayerPrefs.GetInt("level3_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.610f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[16]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.620f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[8]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 4");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level4_clr gates Level 5, the last slot of the top row at 79% of the width.
            if (PlayerPrefs.GetInt("level4_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.780f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[17]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.790f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[9]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 5");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // The second row starts here, 0.56 of the height down. level5_clr gates Level 6.
            if (PlayerPrefs.GetInt("level5_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.150f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[18]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.160f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[11]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 6");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level6_clr gates Level 7 in the second bottom-row slot.
            if (PlayerPrefs.GetInt("level6_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.350f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[19]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[12]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 7");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level7_clr gates Level 8.
            if (PlayerPrefs.GetInt("level7_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.550f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[20]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.56f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[13]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 8");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level8_clr gates Level 9, the last slot of this grid.
            if (PlayerPrefs.GetInt("level8_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.750f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[21]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[14]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 9");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // Returns to mode select inside this scene, with no scene load. This back button sits
            // at 10% of the width and is 0.18×0.07 of the width, unlike the one on the mode-select
            // screen.
            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.8f, Screen.width * 0.18f, Screen.width * 0.07f), " ", CarSelectMenu.customStyles[4]))
            {
                levelsel_bool = true;
                timemode_bool = false;
                rallymode_bool = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
        }
        // Uses the same layout, styles and unlock chain as the time grid, with every level number
        // and key shifted by ten: Levels 11–19, gated by level11_clr through level18_clr.
        if (rallymode_bool)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelselection);
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.10f, Screen.width * 0.15f, Screen.height * 0.10f), levelselection3);

            // The first slot is always open and loads Level 11.
            if (GUI.Button(new Rect(Screen.width * 0.110f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[5]))
            {
                levelsel_bool = false;
                Load();
                Application.LoadLevel("Level 11");
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // level11_clr gates Level 12, and each following slot reads the key of the level
            // before it.
            if (PlayerPrefs.GetInt("level11_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.270f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[10]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[6]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 12");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level12_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.430f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[15]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.440f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[7]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 13");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level13_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.610f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[16]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.620f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[8]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 14");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level14_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.780f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[17]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.790f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[9]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 15");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // The bottom row starts: level15_clr gates Level 16.
            if (PlayerPrefs.GetInt("level15_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.150f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[18]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.160f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[11]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 16");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level16_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.350f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[19]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[12]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 17");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level17_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.550f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[20]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.56f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[13]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 18");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level18_clr gates Level 19, the last slot of this grid.
            if (PlayerPrefs.GetInt("level18_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.750f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[21]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[14]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 19");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // This back button uses the mode-select back button's rectangle, moved up to 80% of
            // the height, rather than the rectangle used by the time and city grids. Only
            // levelsel_bool, timemode_bool and rallymode_bool are written here.
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[4]))
            {
                levelsel_bool = true;
                timemode_bool = false;
                rallymode_bool = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
        }
        // The same layout again, with levels shifted by twenty: Levels 21–29, gated by level21_clr
        // through level28_clr.
        if (citymode_bool)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelselection);
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.10f, Screen.width * 0.15f, Screen.height * 0.10f), levelselection3);

            // The first slot is always open and loads Level 21.
            if (GUI.Button(new Rect(Screen.width * 0.110f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[5]))
            {
                levelsel_bool = false;
                Load();
                Application.LoadLevel("Level 21");
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
            // level21_clr gates Level 22. The chain continues slot by slot, exactly as in the
            // other two grids.
            if (PlayerPrefs.GetInt("level21_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.270f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[10]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[6]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 22");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level22_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.430f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[15]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.440f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[7]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 23");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level23_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.610f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[16]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.620f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[8]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 24");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level24_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.780f, Screen.height * 0.25f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[17]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.790f, Screen.height * 0.26f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[9]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 25");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // The bottom row starts: level25_clr gates Level 26.
            if (PlayerPrefs.GetInt("level25_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.150f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[18]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.160f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[11]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 26");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level26_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.350f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[19]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[12]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 27");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            if (PlayerPrefs.GetInt("level27_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.550f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[20]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.56f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ", CarSelectMenu.customStyles[13]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 28");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // level28_clr gates Level 29, the last slot of this grid.
            if (PlayerPrefs.GetInt("level28_clr") == 0)
            {
                GUI.Box(new Rect(Screen.width * 0.750f, Screen.height * 0.55f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[21]);
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.56f, Screen.width * 0.1f, Screen.width * 0.1f), " ",CarSelectMenu.customStyles[14]))
                {
                    levelsel_bool = false;
                    Load();
                    Application.LoadLevel("Level 29");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                    }
                }
            }
            // Back to mode select. Unlike the other two grid back buttons, this one clears all
            // three mode flags.
            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.8f, Screen.width * 0.18f, Screen.width * 0.07f), " ", CarSelectMenu.customStyles[4]))
            {
                levelsel_bool = true;
                timemode_bool = false;
                rallymode_bool = false;
                citymode_bool = false;
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    GetComponent<AudioSource>().PlayOneShot(btn_click, 20);
                }
            }
        }
    }

    /// <summary>
    /// Shows the platform's activity spinner before a scene load; every level button and the Escape
    /// handler call it.
    /// </summary>
    void Load()
    {
        // The large Android style is set first so the StartActivityIndicator call that follows
        // uses it.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
