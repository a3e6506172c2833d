/*
 * Exercises the menu buttons, the options controls and the Add and Delete request flags, each on a
 * freshly started scene. Panels are read through Game.Panels; colours, the sky offset and the
 * camera turn are read from the scene's components and transform.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Menus, options and the Add and Delete buttons' pulse (UIManager).</summary>
public class OptionsTests
{
    [Fact]
    public void EachMenuButtonLeavesOnePanelShown()
    {
        Game.Start();
        // Each open and exit button leaves exactly one panel listed by Game.Panels.
        Game.Do("click Canvas OptionsButton");
        Assert.Equal("OptionsPanel", Game.Panels());
        Game.Do("click Canvas ExitOptionsButton");
        Assert.Equal("ControlsPanel", Game.Panels());
        Game.Do("click Canvas ChooseBlocksButton");
        Assert.Equal("ChoosePanel", Game.Panels());
        Game.Do("click Canvas ExitBlocksButton");
        Assert.Equal("ControlsPanel", Game.Panels());
    }

    [Fact]
    public void ShapeButtonsColourThePairGreenAndWhite()
    {
        Game.Start();
        // Picking a shape turns its own button green and the other white.
        Game.Do("click Canvas OptionsButton", "click Canvas ChangeColoursRoundedButton");
        Assert.Equal((Color.green, Color.white), (Game.Get<Image>("RoundedButton").color, Game.Get<Image>("CubedButton").color));
        Game.Do("click Canvas ChangeColoursCubedButton");
        Assert.Equal((Color.white, Color.green), (Game.Get<Image>("RoundedButton").color, Game.Get<Image>("CubedButton").color));
    }

    [Fact]
    public void SkySliderScrollsTheSkyMaterial()
    {
        Game.Start();
        Material sky = Game.Get<UIManager>("Canvas").SkyBox;
        // The slider value goes straight into the sky material's x offset; y stays 0.
        Game.Do("click Canvas OptionsButton", "slider SkySlider 0.25");
        Assert.Equal(new Vector2(0.25f, 0), sky.mainTextureOffset);
        Game.Do("slider SkySlider 0.5");
        Assert.Equal(new Vector2(0.5f, 0), sky.mainTextureOffset);
    }

    [Fact]
    public void LookSliderScalesHowFarTheMouseTurnsTheCamera()
    {
        Game.Start();
        Transform camera = GameObject.Find("Main Camera").transform;
        Game.Do("mouse 10 0");
        Assert.Equal(10, camera.eulerAngles.y, 3);
        Game.Do("slider LookSlider 3");
        Assert.Equal(new Vector2(3, 3), Game.Get<SimpleSmoothMouseLook>("Main Camera").sensitivity);
        // At the starting sensitivity ten mouse units turn the yaw ten degrees; at sensitivity 3
        // the next ten add 30, giving 40.
        Game.Do("mouse 10 0");
        Assert.Equal(40, camera.eulerAngles.y, 3);
    }

    [Fact]
    public void StartHandsTheScenesBlockToGlobals()
    {
        // The block index set on the UIManager before the first frame reaches Globals.ChosenBlock
        // once a frame has run.
        Game.Start(() => Game.Get<UIManager>("Canvas").CurrentBlock = 1);
        Game.Do("frames 1");
        Assert.Equal(1, Globals.ChosenBlock);
    }

    [Fact]
    public void AddAndDeleteButtonsPulseTheirFlagsFor30Milliseconds()
    {
        // Aimed at the sky, nothing takes the requests up.
        Game.Start(() => GameObject.Find("Main Camera").transform.eulerAngles = new Vector3(-90, 0, 0));
        Game.Do("click Canvas AddButton", "click Canvas DeleteButton");
        Assert.True(Globals.Add && Globals.Delete);
        // Two frames (0.033 s) after the Add press, its coroutine clears both flags.
        Game.Do("frames 1");
        Assert.False(Globals.Add || Globals.Delete);
    }
}
