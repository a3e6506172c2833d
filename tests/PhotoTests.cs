/*
 * Tests photo mode's camera switching and sharing, from the Share button or a touch on its icon.
 * Cameras that are on are the ones that can be found, and the chosen one is read from the green
 * buttons. The shared PNG's path is pulled from the printed intent calls, and the file's header is
 * then checked.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Photo mode (UIManager) and the shared screenshot (AndroidShare).</summary>
public class PhotoTests
{
    /// <summary>
    /// CamCurrent first, then Cam1 to Cam13; each has a button named with a Button suffix.
    /// </summary>
    static readonly string[] Cameras = { "CamCurrent", "Cam1", "Cam2", "Cam3", "Cam4", "Cam5", "Cam6", "Cam7", "Cam8", "Cam9", "Cam10", "Cam11", "Cam12", "Cam13" };

    static string CamerasOn() => string.Join(" ", Cameras.Where(Game.Shown));

    static string GreenButtons() => string.Join(" ", Cameras.Where(c => Game.Get<Image>(c + "Button").color.Equals(Color.green)));

    [Fact]
    public void OpenAndLeavePhotoMode()
    {
        Game.Start();
        Game.Do("click Canvas OpenPhotoButton");
        Assert.Equal("PhotoPanel", Game.Panels());
        Assert.Equal(("CamCurrent", "CamCurrent"), (CamerasOn(), GreenButtons()));
        Game.Do("click Canvas CamButton5", "click Canvas ExitPhotoButton");
        // Leaving photo mode turns every photo camera off; reopening starts again from CamCurrent
        // even though Cam5 was chosen.
        Assert.Equal(("ControlsPanel", ""), (Game.Panels(), CamerasOn()));
        Assert.True(Game.Shown("Main Camera"));
        Game.Do("click Canvas OpenPhotoButton");
        Assert.Equal(("CamCurrent", "CamCurrent"), (CamerasOn(), GreenButtons()));
    }

    [Fact]
    public void EachCameraButtonLeavesItsCameraAloneOn()
    {
        Game.Start();
        Game.Do("click Canvas OpenPhotoButton");
        for (int i = 1; i <= 13; i++)
        {
            Game.Do("click Canvas CamButton" + i);
            Assert.Equal(("Cam" + i, "Cam" + i), (CamerasOn(), GreenButtons()));
        }
        Game.Do("click Canvas CamButtonCurrent");
        Assert.Equal(("CamCurrent", "CamCurrent"), (CamerasOn(), GreenButtons()));
    }

    /// <summary>The PNG that the phone was asked to share, as width and height.</summary>
    static (int, int) SharedPicture()
    {
        // Group 1 is the path inside java.io.File(...) in the printed share intent.
        string path = Regex.Match(Game.Output, @"EXTRA_STREAM"", androidx\.core\.content\.FileProvider\.getUriForFile\(com\.unity3d\.player\.UnityPlayer\.currentActivity, ""com\.example\.buildcraftexploration\.fileprovider"", java\.io\.File\(""([^""]+)""\)\)\)").Groups[1].Value;
        byte[] png = File.ReadAllBytes(path);
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
        // Width and height are big-endian at bytes 16 to 23, after the 8-byte signature and the
        // IHDR length and type; 1280 is stored as 0, 0, 5, 0.
        return ((png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19], (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23]);
    }

    [Fact]
    public void ShareButtonCapturesWithTheWatermarkAndSendsThePicture()
    {
        Game.Start();
        Game.Do("click Canvas OpenPhotoButton", "click Share ShareButton");
        // The first press hides the panels and shows the watermark; the second captures and
        // shares, and 40 frames let it finish.
        Assert.Equal(("", true), (Game.Panels(), Game.Shown("WaterMark")));
        Game.Do("click Share ShareButton", "frames 40");
        Assert.Equal((1280, 720), SharedPicture());
        foreach (string sent in new[] { "ACTION_SEND", "EXTRA_TEXT", "EXTRA_SUBJECT", "addFlags(1)", "setType(\"image/png\")" }) Assert.Contains(sent, Game.Output);
        Assert.Single(Regex.Matches(Game.Output, @"currentActivity\.startActivity\(android\.content\.Intent\)"));
        Assert.Equal(("PhotoPanel", false), (Game.Panels(), Game.Shown("WaterMark")));
    }

    [Fact]
    public void TouchingTheShareIconSharesAndATouchElsewhereDoesNot()
    {
        Game.Start();
        // (10, 10) lies outside the Share icon, so nothing is shared; (1200, 50) hits it and
        // disables the icon while the capture runs.
        Game.Do("touch began 10 10", "touch ended 10 10", "frames 40");
        Assert.True(Game.Get<GUITexture>("Share").enabled);
        Assert.DoesNotContain("startActivity", Game.Output);
        Game.Do("touch began 1200 50");
        Assert.False(Game.Get<GUITexture>("Share").enabled);
        Game.Do("touch ended 1200 50", "frames 40");
        Assert.Equal((1280, 720), SharedPicture());
    }
}
