/*
 * Tests scene loading and the interstitial ad by driving loads through the Canvas's UIManager and
 * reading Engine.SceneName, the shown panels and the printed ad log.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>World loading (UIManager) and the interstitial ad (GoogleAdsScripts).</summary>
public class WorldTests
{
    [Fact]
    public void LoadersShowTheLoadingPanelThenBuildTheirSceneAnewKeepingGlobals()
    {
        Game.Start();
        Game.Do("click Canvas AddButton", "frames 1");
        string during = null;
        // Engine.Frame runs the load inside one frame: the loading panel shows until the new scene
        // takes over after the frame, and the Globals count survives the rebuild.
        Engine.Frame(() =>
        {
            Game.Get<UIManager>("Canvas").LoadNewFlat();
            during = Game.Panels();
        });
        Assert.Equal(("LoadingPanel", "Flat"), (during, Engine.SceneName));
        Assert.Equal("ControlsPanel", Game.Panels());
        Assert.False(Game.Shown("Block1"));
        Assert.Equal(1, Globals.NumberAddOn);
        Game.Do("click Canvas LoadNewScatter");
        Assert.Equal("Scatter", Engine.SceneName);
        var lands = new HashSet<string>();
        // LoadNewLand picks among four scenes at random, so it is clicked up to 200 times until
        // all four appear.
        for (int i = 0; i < 200 && lands.Count < 4; i++)
        {
            Game.Do("click Canvas LoadNewLand");
            lands.Add(Engine.SceneName);
        }
        Assert.Equal(new HashSet<string> { "Land1", "Castle", "Desert", "Volcano" }, lands);
    }

    [Fact]
    public void TheInterstitialIsShownOnceInTheFrameOfALoad()
    {
        Game.Start();
        Game.Do("frames 10");
        Assert.Contains("[ads] interstitial loaded for ca-app-pub-0000000000000000/0000000000", Game.Output);
        Assert.DoesNotContain("shown", Game.Output);
        Game.Do("click Canvas LoadNewFlat");
        Assert.EndsWith("[ads] interstitial shown: ca-app-pub-0000000000000000/0000000000\n", Game.Output.Replace("\r", ""));
        Game.Do("frames 10");
        Assert.Single(Regex.Matches(Game.Output, "shown"));
        // Two initialisations, one for each scene built so far.
        Assert.Equal(2, Regex.Matches(Game.Output, @"\[ads\] initialised").Count);
    }
}
