/*
 * Opens level scenes in fresh runs and checks how a race ends: box style 10 counts as game over
 * and box 11 as level complete. Car input goes through Program.Command, the example player's own
 * text commands, and each Game.Open clears preferences.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
    static bool GameOver()
    {
        return Game.Shows("box", 10);
    }

    static bool LevelComplete()
    {
        return Game.Shows("box", 11);
    }

    [Fact]
    public void CountdownStandsStillWhilePausedAndEndsTheRaceAtZero()
    {
        Game.Open("Level 1");
        Assert.Equal("03:19:96", Game.Drawn("label", 0)[0].Text);
        Game.Tap(5);
        Engine.Wait(5);
        Game.Tap(7);
        // Pause sets Time.timeScale to 0, so the 150 frames of Wait(5) add no time; the 0.03 s
        // drop is about one unpaused 1/30 s frame.
        Assert.Equal("03:19:93", Game.Drawn("label", 0)[0].Text);
        // About 199.93 s remain: 199 s of frames leave the race running, and 1.5 s more pass zero.
        Engine.Wait(199);
        Assert.False(GameOver());
        Engine.Wait(1.5f);
        Assert.True(GameOver());
    }

    [Fact]
    public void ThreeSecondsOnTheRoofEndTheRace()
    {
        Game.Open("Level 1");
        Program.Command("flip");
        Engine.Wait(2.5f);
        Program.Command("upright");
        // One upright frame between the flips restarts the count, so only the second 2.5 s plus 1
        // s passes three seconds.
        Engine.Frame();
        Program.Command("flip");
        Engine.Wait(2.5f);
        Assert.False(GameOver());
        Engine.Wait(1);
        Assert.True(GameOver());
    }

    [Fact]
    public void OnlyACollideMeHitEndsTheRace()
    {
        Game.Open("Level 1");
        Program.Command("hit Wall");
        Assert.False(GameOver());
        // Collide runs a frame itself, so the end screen is drawn without another Frame.
        Program.Command("hit Collide_ME");
        Assert.True(GameOver());
    }

    [Fact]
    public void WinnerAndLoserDecideTheOutcome()
    {
        Game.Open("Level 12");
        Program.Command("pref Winner 1");
        Program.Command("pref Loser 1");
        Engine.Frame();
        // With both flags at 1 neither screen shows; clearing Loser gives level complete, and the
        // following frame stores level12_clr.
        Assert.False(GameOver() || LevelComplete());
        Program.Command("pref Loser 0");
        Engine.Frame();
        Assert.True(LevelComplete());
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level12_clr"));
        // A new run clears preferences, so only Loser is set here.
        Game.Open("Level 12");
        Program.Command("pref Loser 1");
        Engine.Frame();
        Assert.True(GameOver());
        Assert.False(LevelComplete());
    }

    [Fact]
    public void LevelCompleteScreenGoesNextRestartsOrLeaves()
    {
        Game.Open("Level 9");
        Program.Command("pref Winner 1");
        Engine.Frame();
        Playertrigger.Bomb_bool = true;
        Game.Tap(12);
        Assert.Equal((0, false), (PlayerPrefs.GetInt("MissionComplete_E"), Playertrigger.Bomb_bool));
        // Level 10 is not in the build settings, so the scene after Level 9 is Level 11.
        Assert.Equal("scene Level 11", Game.Printed()[^1]);
        Engine.Frame();
        // Restart reloads the scene now loaded, Level 11.
        Game.Tap(8);
        Assert.Equal("scene Level 11", Game.Printed()[^1]);
        Engine.Frame();
        Game.Tap(9);
        Assert.Equal("scene MainMenu", Game.Printed()[^1]);
    }

    [Fact]
    public void PauseStopsTheRaceUntilResumeRestartOrMenu()
    {
        Game.Open("Level 1");
        Game.Tap(5);
        // Pause mutes AudioListener, stops time and sets level_ads.
        Assert.Equal((0f, 0f, 1), (AudioListener.volume, Time.timeScale, PlayerPrefs.GetInt("level_ads")));
        Assert.True(Game.Shows("box", 14));
        Game.Tap(7);
        Assert.Equal((1f, 1f), (AudioListener.volume, Time.timeScale));
        Engine.Press(KeyCode.Escape);
        Assert.True(Game.Shows("box", 14));
        Game.Tap(8);
        Assert.Equal("scene Level 1", Game.Printed()[^1]);
        // Runs the reloaded scene's first frame, with Start, before Escape is pressed.
        Engine.Frame();
        Engine.Press(KeyCode.Escape);
        Game.Tap(9);
        Assert.Equal("scene MainMenu", Game.Printed()[^1]);
    }

    [Fact]
    public void GameOverScreenRestartsOrLeavesWithTimeRunning()
    {
        Game.Open("Level 1");
        Program.Command("hit Collide_ME");
        Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
        Game.Tap(8);
        // Both exits from the game-over screen leave timeScale at 1.
        Assert.Equal(("scene Level 1", 1f), (Game.Printed()[^1], Time.timeScale));
        Engine.Frame();
        Program.Command("hit Collide_ME");
        Game.Tap(9);
        Assert.Equal(("scene MainMenu", 1f), (Game.Printed()[^1], Time.timeScale));
    }

    [Fact]
    public void HornHonksWhileSoundIsOn()
    {
        Game.Open("Level 1");
        Game.Tap(15);
        Assert.Equal(new[] { "sound honking" }, Game.Printed());
        PlayerPrefs.SetString("Sound Status", "False");
        Game.Tap(15);
        Assert.Empty(Game.Printed());
    }
}
