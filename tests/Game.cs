using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state, as they do in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new run of the start's build settings, driven through the engine stand-in's frames.</summary>
static class Game
{
    static StringWriter output;

    public static void Play()
    {
        // A new run starts with the scripts' static fields unset.
        carcontrolUI.destroy_bool = false;
        output = new StringWriter();
        Console.SetOut(output);
        Engine.Play(Program.BuildSettings);
        Printed();
    }

    /// <summary>A new run that loads the scene by name, as the menus do, and runs its first frame.</summary>
    public static void Open(string scene)
    {
        Play();
        Application.LoadLevel(scene);
        Engine.Frame();
        Engine.Frame();
        Printed();
    }

    /// <summary>The lines printed since the last call.</summary>
    public static string[] Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    public static List<Drawn> Drawn(string kind, int style)
    {
        return Engine.Drawn.Where(drawn => drawn.Kind == kind && drawn.Style?.name == style.ToString()).ToList();
    }

    public static bool Shows(string kind, int style)
    {
        return Drawn(kind, style).Any();
    }

    public static void Tap(Drawn control)
    {
        Engine.Tap(control.Rect.x + control.Rect.width / 2, control.Rect.y + control.Rect.height / 2);
    }

    /// <summary>Taps the first button drawn in the last frame with that customStyles index.</summary>
    public static void Tap(int style)
    {
        Tap(Drawn("button", style)[0]);
    }
}
