// Plays the engine player's part: the build settings (which scenes exist, in which order, and the
// objects and scripts that each holds, built in code with blank art), and a person's taps and keys,
// read from standard input.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Printed for an unknown first word or a failed guard, such as "tap 5", "pref Coins abc" or a
    /// blank line.
    /// </summary>
    const string usage = "usage: tap X Y | key Escape | wait S | flip | upright | hit TAG | pref KEY [VALUE] | show";

    /// <summary>
    /// Index 0 is MainMenu, 1 is ModeSelection, then Levels 1 to 29 without 10 and 20: Level 1 is
    /// index 2, Level 9 index 10, Level 11 index 11; every level scene comes from the same Level
    /// build.
    /// </summary>
    public static readonly (string name, Action build)[] BuildSettings =
        new (string, Action)[] { ("MainMenu", MainMenu), ("ModeSelection", ModeSelection) }
        .Concat(Enumerable.Range(1, 29).Where(level => level % 10 != 0).Select(level => ($"Level {level}", (Action)Level)))
        .ToArray();

    public static void Main()
    {
        // Loads index 0 and runs its first frame before any input is read, so the menu is already
        // drawn when the first command arrives.
        Engine.Play(BuildSettings);
        string line;
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>Carries out one line of standard input.</summary>
    public static void Command(string line)
    {
        // Runs of spaces still separate words; a blank line gives no words, so FirstOrDefault is
        // null and the usage line prints.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.FirstOrDefault())
        {
            // A failed when-guard falls through to the next case with the same word, then to
            // default.
            case "tap" when word.Length == 3 && float.TryParse(word[1], out float x) && float.TryParse(word[2], out float y):
                Engine.Tap(x, y);
                break;
            case "key" when word.Length == 2 && Enum.TryParse(word[1], out KeyCode key):
                Engine.Press(key);
                break;
            case "wait" when word.Length == 2 && float.TryParse(word[1], out float seconds):
                Engine.Wait(seconds);
                break;
            // Car() is null outside level scenes, so flip, upright and hit print the usage line
            // there.
            case "flip" when Car() != null:
                Car().transform.up = new Vector3(0, -1, 0);
                break;
            case "upright" when Car() != null:
                Car().transform.up = Vector3.up;
                break;
            case "hit" when word.Length == 2 && Car() != null:
                // This object joins the scene's objects only to carry the tag and a Collider; its
                // blank name keeps it out of Show.
                GameObject other = new GameObject { tag = word[1] };
                other.AddComponent<Collider>();
                Engine.Collide(Car().gameObject, other);
                break;
            case "pref" when word.Length == 3 && int.TryParse(word[2], out int value):
                PlayerPrefs.SetInt(word[1], value);
                break;
            case "pref" when word.Length == 2:
                Console.WriteLine(PlayerPrefs.GetInt(word[1]));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine(usage);
                break;
        }
    }

    static carcontrolUI Car()
    {
        return UnityEngine.Object.FindObjectOfType<carcontrolUI>();
    }

    static void Show()
    {
        // Positions and sizes round to whole pixels; textures print their asset name, other
        // controls their style name and text.
        foreach (Drawn drawn in Engine.Drawn)
            Console.WriteLine($"{drawn.Kind} {drawn.Rect.x:0},{drawn.Rect.y:0} {drawn.Rect.width:0}x{drawn.Rect.height:0} "
                + (drawn.Texture != null ? drawn.Texture.name : $"style {drawn.Style.name} \"{drawn.Text}\""));
        // Unnamed script holders are skipped, so only named objects such as musicOff are listed,
        // and only while active.
        foreach (GameObject gameObject in Engine.Objects.Where(gameObject => gameObject.name != "" && gameObject.activeSelf))
            Console.WriteLine("active " + gameObject.name);
    }

    static void MainMenu()
    {
        GameObject menuObject = new GameObject();
        // AddComponent sends Awake at once, before the fields below are set; they are in place by
        // Start, which runs on the scene's first frame.
        Menu menu = menuObject.AddComponent<Menu>();
        menuObject.AddComponent<AudioSource>();
        menu.mySkin = Skin(18);
        menu.gName = Blank<Texture>("gName");
        menu.green = Blank<Texture>("green");
        menu.red = Blank<Texture>("red");
        menu.helpText = Blank<Texture>("helpText");
        menu.creditPage = Blank<Texture>("creditPage");
        menu.rod = Blank<Texture>("rod");
        menu.btn_click = Blank<AudioClip>("btn_click");
        menu.musicOff = new GameObject("musicOff");
        new GameObject().AddComponent<RCCCarControllerV2>();
    }

    static void ModeSelection()
    {
        GameObject selectionObject = new GameObject();
        Swapimg selection = selectionObject.AddComponent<Swapimg>();
        selectionObject.AddComponent<AudioSource>();
        selection.CarSelectMenu = Skin(22);
        selection.levelselection = Blank<Texture>("levelselection");
        selection.levelselection1 = Blank<Texture>("levelselection1");
        selection.levelselection2 = Blank<Texture>("levelselection2");
        selection.levelselection3 = Blank<Texture>("levelselection3");
        selection.btn_click = Blank<AudioClip>("btn_click");
        new GameObject().AddComponent<BackgroundMusic>().musicOff = new GameObject("musicOff");
    }

    static void Level()
    {
        GameObject car = new GameObject();
        // One object holds all four, so Collide reaches both carcontrolUI and CollisionsCript, and
        // flip turns their shared transform.
        carcontrolUI ui = car.AddComponent<carcontrolUI>();
        car.AddComponent<CollisionsCript>();
        car.AddComponent<AudioSource>();
        car.AddComponent<RCCCarControllerV2>();
        ui.guiSkin = Skin(18);
        ui.style = new GUIStyle();
        ui.buttonClick = Blank<AudioClip>("buttonClick");
        ui.honking = Blank<AudioClip>("honking");
        ui.rod = Blank<Texture>("rod");
    }

    /// <summary>A skin of blank styles, each named after its index in customStyles.</summary>
    static GUISkin Skin(int styles)
    {
        // Skin(3) names its styles "0", "1" and "2"; the tests and Show pick controls by these
        // names.
        return new GUISkin { customStyles = Enumerable.Range(0, styles).Select(index => new GUIStyle { name = index.ToString() }).ToArray() };
    }

    static T Blank<T>(string name) where T : UnityEngine.Object, new()
    {
        // An asset with only a name, which is all that the output reports of it.
        return new T { name = name };
    }
}
