/*
 * Drives the main menu from a fresh run through taps on buttons picked by skin style index,
 * checking printed lines, drawn controls and saved preferences. A tap runs one frame; the
 * Engine.Frame after many taps runs another OnGUI pass, so Engine.Drawn shows the screen as the
 * tap left it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuPlaysRatesAndOpensSettings()
    {
        Game.Play();
        Game.Tap(3);
        // Expects a url line first, then the click sound.
        Assert.Equal(new[] { "url https://play.google.com/store/apps/details?id=com.example.game", "sound btn_click" }, Game.Printed());
        // Style 0 opens settings: box 4 shows and button 2 is hidden.
        Game.Tap(0);
        Engine.Frame();
        Assert.True(Game.Shows("box", 4));
        Assert.False(Game.Shows("button", 2));
        Game.Tap(12);
        Engine.Frame();
        Assert.False(Game.Shows("box", 4));
        Game.Printed();
        Game.Tap(2);
        // The scene line comes last because LoadLevel only takes effect at the end of the frame.
        Assert.Equal(new[] { "spinner", "sound btn_click", "scene ModeSelection" }, Game.Printed());
    }

    [Fact]
    public void ControlButtonsSwitchSteeringAndMarkers()
    {
        Game.Play();
        Game.Tap(0);
        Engine.Frame();
        RCCCarControllerV2 car = Object.FindObjectOfType<RCCCarControllerV2>();
        // Two buttons share style 6 and are told apart by draw order: [1] sets Controls to 1, [0]
        // sets it to 0.
        Game.Tap(Game.Drawn("button", 6)[1]);
        Engine.Frame();
        Assert.Equal((false, 1, "red", "green"), (car.steeringWheelControl, PlayerPrefs.GetInt("Controls"), Marker(0.28f), Marker(0.5f)));
        Game.Tap(Game.Drawn("button", 6)[0]);
        Engine.Frame();
        Assert.Equal((true, 0, "green", "red"), (car.steeringWheelControl, PlayerPrefs.GetInt("Controls"), Marker(0.28f), Marker(0.5f)));
    }

    static string Marker(float height)
    {
        // Picks the texture whose top lies exactly at that fraction of the 720-pixel height: 0.28
        // gives 201.6, 0.5 gives 360.
        return Engine.Drawn.Find(drawn => drawn.Kind == "texture" && drawn.Rect.y == Screen.height * height).Texture.name;
    }

    [Fact]
    public void MusicToggleKeepsKeysAndIndicatorsInStep()
    {
        Game.Play();
        Menu menu = Object.FindObjectOfType<Menu>();
        Game.Tap(0);
        Engine.Frame();
        Game.Tap(9);
        Engine.Frame();
        Assert.Equal(("True", 1, 1, false), (PlayerPrefs.GetString("Music On"), PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("my_music"), menu.musicOff.activeSelf));
        Game.Tap(8);
        Engine.Frame();
        Assert.Equal(("False", 0, 0, true), (PlayerPrefs.GetString("Music On"), PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("my_music"), menu.musicOff.activeSelf));
        Game.Tap(9);
        // The first frame applies the load and the second runs Start in the new scene; a load does
        // not clear preferences, so the menu's music setting can carry over.
        Application.LoadLevel("ModeSelection");
        Engine.Frame();
        Engine.Frame();
        Assert.False(Object.FindObjectOfType<BackgroundMusic>().musicOff.activeSelf);
    }

    [Fact]
    public void SoundToggleSilencesClicks()
    {
        Game.Play();
        Game.Tap(0);
        Engine.Frame();
        Game.Printed();
        Game.Tap(10);
        // With sound off (style 10), turning music on prints no click.
        Game.Tap(9);
        Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
        Assert.Empty(Game.Printed());
        Game.Tap(11);
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Assert.Equal(new[] { "sound btn_click" }, Game.Printed());
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWhoseButtonsCloseOrQuit()
    {
        Game.Play();
        Engine.Press(KeyCode.Escape);
        Assert.True(Game.Shows("box", 14));
        Engine.Press(KeyCode.Escape);
        Assert.False(Game.Shows("box", 14));
        Engine.Press(KeyCode.Escape);
        // Style 16 closes the dialog; style 15 quits.
        Game.Tap(16);
        Engine.Frame();
        Assert.False(Game.Shows("box", 14));
        Engine.Press(KeyCode.Escape);
        Game.Printed();
        Game.Tap(15);
        Assert.Equal("quit", Game.Printed()[0]);
    }
}
