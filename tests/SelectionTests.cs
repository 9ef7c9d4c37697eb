/*
 * Drives mode selection: strip buttons 1 to 3 open each mode's level grid, button 4 goes back and
 * button 5 starts the grid's first level. Each locked slot of each grid is then unlocked one at a
 * time.
 */
using UnityEngine;
using Xunit;

public class SelectionTests
{
    [Fact]
    public void ModeStripsOpenTheirGridsAndBackButtonsReturn()
    {
        // Each strip's first level is ten above the one before: 1, 11, 21.
        foreach ((int strip, string firstLevel) in new[] { (1, "Level 1"), (2, "Level 11"), (3, "Level 21") })
        {
            Game.Open("ModeSelection");
            Game.Tap(strip);
            Engine.Frame();
            Game.Tap(4);
            Engine.Frame();
            // Back (4) from a grid shows the strips again.
            Assert.True(Game.Shows("button", 1));
            Game.Tap(strip);
            Engine.Frame();
            Game.Tap(5);
            Assert.Equal(new[] { "sound btn_click", "sound btn_click", "sound btn_click", "spinner", "sound btn_click", "scene " + firstLevel }, Game.Printed());
            // The strip's left part, beside the strip drawn before it, opens its own grid too.
            Game.Open("ModeSelection");
            Engine.Tap(Game.Drawn("button", strip)[0].Rect.x + 1, Screen.height / 2);
            Engine.Frame();
            Game.Tap(5);
            Assert.Contains("scene " + firstLevel, Game.Printed());
        }
        Game.Open("ModeSelection");
        Game.Tap(4);
        Assert.Equal(new[] { "sound btn_click", "scene MainMenu" }, Game.Printed());
        Game.Open("ModeSelection");
        Engine.Press(KeyCode.Escape);
        // Escape shows the spinner but gives no click sound, unlike the back button.
        Assert.Equal(new[] { "spinner", "scene MainMenu" }, Game.Printed());
    }

    [Fact]
    public void EachLevelUnlocksWhenTheOneBeforeIsCleared()
    {
        // Slot i's lock box and level button share index i in these two tables.
        int[] lockStyles = { 10, 15, 16, 17, 18, 19, 20, 21 };
        int[] buttonStyles = { 6, 7, 8, 9, 11, 12, 13, 14 };
        for (int mode = 0; mode < 3; mode++)
            for (int slot = 0; slot < 8; slot++)
            {
                // The slot opens the level after the one cleared: in mode 1, slot 2 clears Level
                // 13 and opens Level 14.
                int cleared = mode * 10 + slot + 1;
                Game.Open("ModeSelection");
                Game.Tap(mode + 1);
                Engine.Frame();
                Drawn box = Game.Drawn("box", lockStyles[slot])[0];
                Assert.False(Game.Shows("button", buttonStyles[slot]));
                Game.Printed();
                Game.Tap(box);
                // A tap on a lock box prints nothing.
                Assert.Empty(Game.Printed());
                PlayerPrefs.SetInt($"level{cleared}_clr", 1);
                Engine.Frame();
                // The button fills the slot that its lock box frames.
                Drawn button = Game.Drawn("button", buttonStyles[slot])[0];
                // The button is inset 1% of the screen from its box: 12.8 px across and 7.2 px
                // down.
                Assert.Equal(box.Rect.x + Screen.width * 0.01, button.Rect.x, 0.01);
                Assert.Equal(box.Rect.y + Screen.height * 0.01, button.Rect.y, 0.01);
                Game.Tap(button);
                Assert.Equal(new[] { "spinner", "sound btn_click", $"scene Level {cleared + 1}" }, Game.Printed());
            }
    }
}
