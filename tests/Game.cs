using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new game on the example's scene, played through the start's commands, with what it prints.</summary>
public static class Game
{
    static StringWriter output;

    public static string Output => output.ToString();

    /// <summary>A new scene and fresh statics; Prepare acts on the scene before its first frame.</summary>
    public static void Start(System.Action prepare = null)
    {
        Globals.ChosenBlock = 0;
        Globals.Add = Globals.Delete = false;
        Globals.NumberAddOn = 0;
        Globals.ObjectHitByRay = Globals.ActualHitName = null;
        GoogleAdsScripts.ShowTheAd = false;
        output = new StringWriter();
        System.Console.SetOut(output);
        Engine.BuildScene = Scene.Build;
        Engine.LoadScene("Main");
        prepare?.Invoke();
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Player.Do(line);
    }

    public static bool Shown(string path) => GameObject.Find(path) != null;

    /// <summary>An active object's component, by name or path.</summary>
    public static T Get<T>(string path) where T : Component => GameObject.Find(path).GetComponent<T>();

    /// <summary>The panels shown, in UIManager's order.</summary>
    public static string Panels() => string.Join(" ", new[] { "ControlsPanel", "ChoosePanel", "OptionsPanel", "PhotoPanel", "LoadingPanel" }.Where(p => Shown("Canvas/" + p)));
}
