/*
 * Runs the menus of a block-building scene: it shows one of four panels at a time, reads two
 * sliders every frame to scroll a skybox texture and set mouse-look sensitivity, and starts scene
 * loads behind a loading panel. The Add and Delete buttons reach other scripts only through static
 * Globals flags, which stay true for a short pulse until a coroutine clears them. A photo mode
 * switches among fourteen preset cameras, CamCurrent and Cam1 to Cam13. The CamButton methods act
 * as a radio group: each leaves exactly one of those cameras active and its button green. Start
 * copies CurrentBlock into Globals.ChosenBlock once, when the scene begins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour

{
    public GameObject[] Blocks;
    /// <summary>
    /// Set in the inspector and read only once, by AssignBlock at Start. Changing it later at
    /// runtime does not update Globals.ChosenBlock.
    /// </summary>
    public int CurrentBlock;
    /// <summary>
    /// ControlsPanel, ChoosePanel, OptionsPanel and PhotoPanel form a set in which the panel
    /// methods below show exactly one and hide the other three. LoadingPanel is only ever turned
    /// on, just before a scene load replaces this scene.
    /// </summary>
    public GameObject ControlsPanel;
    public GameObject ChoosePanel;
    public GameObject OptionsPanel;
    public GameObject PhotoPanel;
    public GameObject LoadingPanel;
    /// <summary>
    /// These two images are only recoloured, one green and one white, by the ChangeColours methods.
    /// Nothing in this class reads back which one is selected.
    /// </summary>
    public Image CubedButton;
    public Image RoundedButton;
    /// <summary>
    /// The texture offset on this material is written every frame from SkySlider. Whatever sets the
    /// material's texture offset elsewhere will be overwritten on the next Update.
    /// </summary>
    public Material SkyBox;
    /// <summary>
    /// Its value feeds the horizontal texture offset of SkyBox. A slider range of 0 to 1 covers one
    /// full wrap of a repeating texture.
    /// </summary>
    public Slider SkySlider;
    /// <summary>
    /// A single value drives both the x and y sensitivity of the mouse-look component on Cam, so
    /// the two axes always stay equal.
    /// </summary>
    public Slider LookSlider;
    /// <summary>
    /// Must carry a SimpleSmoothMouseLook component, because Update looks it up on every frame.
    /// Photo mode leaves this camera object as it is, and ExitPhotoButton turns it back on.
    /// </summary>
    public GameObject Cam;
    public Slider WalkSlider;
    /// <summary>
    /// Its inspector default is replaced by SkySlider.value on the first Update, so the value set
    /// here only holds until that frame.
    /// </summary>
    public float offset = 0.1f;
    public int NumberOfLandScenes = 1;
    /// <summary>
    /// The fourteenth camera of the photo group. OpenPhotoButton and CamButtonCurrent turn it on,
    /// and every numbered CamButton turns it off.
    /// </summary>
    public GameObject CamCurrent;
    /// <summary>
    /// Cam1 to Cam13 are toggled only as a group. Each CamButton method sets all thirteen, plus
    /// CamCurrent, so activating one camera by hand outside these methods would leave two cameras
    /// on until the next button press.
    /// </summary>
    public GameObject Cam1;
    public GameObject Cam2;
    public GameObject Cam3;
    public GameObject Cam4;
    public GameObject Cam5;
    public GameObject Cam6;
    public GameObject Cam7;
    public GameObject Cam8;
    public GameObject Cam9;
    public GameObject Cam10;
    public GameObject Cam11;
    public GameObject Cam12;
    public GameObject Cam13;
    /// <summary>
    /// Each camera has a matching button whose Image turns green when that camera is selected and
    /// white otherwise. Every button object needs an Image component, or the GetComponent calls
    /// fail.
    /// </summary>
    public GameObject CamCurrentButton;
    public GameObject Cam1Button;
    public GameObject Cam2Button;
    public GameObject Cam3Button;
    public GameObject Cam4Button;
    public GameObject Cam5Button;
    public GameObject Cam6Button;
    public GameObject Cam7Button;
    public GameObject Cam8Button;
    public GameObject Cam9Button;
    public GameObject Cam10Button;
    public GameObject Cam11Button;
    public GameObject Cam12Button;
    public GameObject Cam13Button;

    /// <summary>
    /// Holds the last roll made by LoadNewLand. Random.Range with int arguments excludes the upper
    /// bound, so the value is always 0, 1, 2 or 3.
    /// </summary>
    private int RandomLevel;

    /// <summary>
    /// Runs once before the first Update and before any button can fire. It publishes the chosen
    /// block index for other scripts through the static Globals.
    /// </summary>
    private void Start() {
        AssignBlock();
    }
   
    /// <summary>
    /// Polls the sliders every frame instead of reacting to their change events. Moving a slider
    /// therefore takes effect on the next rendered frame, even while its panel is hidden.
    /// </summary>
    private void Update() {
        // Stores the slider value in the public field first, so that offset always mirrors the
        // slider for anything that reads it.
        offset = SkySlider.value;
        // Only the x offset moves; y stays 0. For example, a slider value of 0.25 shifts the sky
        // texture a quarter of its width.
        SkyBox.mainTextureOffset = new Vector2(offset, 0f);
        // The component is fetched anew each frame. If Cam lacks it, this line throws on every
        // frame, and the lines above it still run first.
        Cam.GetComponent<SimpleSmoothMouseLook>().sensitivity = new Vector2(LookSlider.value, LookSlider.value);
    }

    /// <summary>
    /// Globals.ChosenBlock holds an index into Blocks, so CurrentBlock should stay
    /// inside that array's range.
    /// </summary>
    private void AssignBlock() => Globals.ChosenBlock = CurrentBlock;

    public void LoadNewFlat() {
        // Sets a static flag for another script before the scene changes. Being static, it is
        // still set after LoadScene destroys this object.
        GoogleAdsScripts.ShowTheAd = true;
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
        // Hides all four menu panels and shows the loading panel, so that the last frame before
        // the synchronous load shows only the loading screen.
        LoadingPanel.SetActive(true);
        // LoadScene replaces the current scene. Any state here that is not static is lost; the
        // Globals flags are static and survive.
        SceneManager.LoadScene("Flat");
    }
    /// <summary>
    /// Same steps as LoadNewFlat, but it loads the scene named Scatter. The scene name must match
    /// an entry in the build settings.
    /// </summary>
    public void LoadNewScatter() {
        GoogleAdsScripts.ShowTheAd = true;
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("Scatter");
    }
    /// <summary>
    /// Picks one of four scenes at random, each with equal chance. For example, a roll of 2 loads
    /// Desert.
    /// </summary>
    public void LoadNewLand() {
        GoogleAdsScripts.ShowTheAd = true;
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
        LoadingPanel.SetActive(true);
        // The int overload is used, so 4 itself is never returned. Because of this, exactly one of
        // the four if statements below matches.
        RandomLevel = Random.Range (0, 4);
        // The checks are independent ifs, not else-ifs. This works only because RandomLevel holds
        // a single value and LoadScene is called once.
        if (RandomLevel == 0) { SceneManager.LoadScene("Land1"); }
        if (RandomLevel == 1) { SceneManager.LoadScene("Castle"); }
        if (RandomLevel == 2) { SceneManager.LoadScene("Desert"); }
        if (RandomLevel == 3) { SceneManager.LoadScene("Volcano"); }
    }

    /// <summary>
    /// Raises Globals.Delete for a brief pulse. Whatever reads it must poll within about 0.03
    /// seconds of the press, or it will miss the press.
    /// </summary>
    public void DeleteButton()
    {
        Globals.Delete = true;
        // The coroutine belongs to this MonoBehaviour. If the object is disabled or destroyed
        // before the wait ends, the flag is never cleared.
        StartCoroutine(ResetPressedButtons());
    }
    /// <summary>
    /// Works like DeleteButton but raises Globals.Add. Both buttons share the same reset routine.
    /// </summary>
    public void AddButton()
    {
        Globals.Add = true;
        StartCoroutine(ResetPressedButtons());
    }

    /// <summary>
    /// Clears both flags at once, whichever button started it. For example, if Add is pressed and
    /// then Delete is pressed 0.02 seconds later, the first coroutine ends at 0.03 seconds and
    /// clears Delete after it has been up for only 0.01 seconds.
    /// </summary>
    IEnumerator ResetPressedButtons()
    {
        // WaitForSeconds runs on scaled time. If Time.timeScale is 0, the flags stay true until
        // time resumes.
        yield return new WaitForSeconds(0.03f);
        Globals.Delete = false;
        Globals.Add = false;
    }
    /// <summary>
    /// Shows the block chooser and hides the other three panels. LoadingPanel is not touched here.
    /// </summary>
    public void ChooseBlocksButton() {
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(true);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
    }
    /// <summary>
    /// Returns to the controls panel. It has the same effect as ExitBlocksButton, and neither one
    /// changes any camera.
    /// </summary>
    public void ExitOptionsButton() {
        ControlsPanel.SetActive(true);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
    }
    /// <summary>
    /// Shows only the options panel, where the sky and look sliders live. Those sliders are applied
    /// by Update whether or not this panel is open.
    /// </summary>
    public void OptionsButton() {
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(true);
        PhotoPanel.SetActive(false);
    }
    /// <summary>
    /// Returns to the controls panel from the block chooser. The chosen block is not read or stored
    /// here.
    /// </summary>
    public void ExitBlocksButton() {
        ControlsPanel.SetActive(true);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
    }
    /// <summary>
    /// Unlike the other exit buttons, this one also turns every photo camera off, with the buttons
    /// set back to the current view's, and the main camera Cam back on, since the photo view leaves
    /// another camera in use.
    /// </summary>
    public void ExitPhotoButton() {
        ControlsPanel.SetActive(true);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(false);
        // Resets every button to white except CamCurrentButton, and activates CamCurrent while
        // turning Cam1 to Cam13 off. This step must come before the next line, or CamCurrent would
        // be left on.
        CamButtonCurrent();
        // Undoes the activation that CamButtonCurrent just made. After this line, all fourteen
        // photo cameras are off.
        CamCurrent.SetActive(false);
        // Restores the main camera last, once the photo cameras are all off.
        Cam.SetActive(true);
    }
    /// <summary>
    /// Enters photo mode on CamCurrent. The other buttons keep whatever colours they last had,
    /// which is white if the last exit went through ExitPhotoButton, since that calls
    /// CamButtonCurrent.
    /// </summary>
    public void OpenPhotoButton() {
        // Marks the current-view button as selected to match the camera switched on next. The
        // other camera buttons are not reset here.
        CamCurrentButton.GetComponent<Image>().color = Color.green;
        // Cam is not turned off here, so the main camera object stays active alongside CamCurrent
        // while photo mode is open.
        CamCurrent.SetActive(true);
        ControlsPanel.SetActive(false);
        ChoosePanel.SetActive(false);
        OptionsPanel.SetActive(false);
        PhotoPanel.SetActive(true);
    }
    /// <summary>
    /// Marks the cubed option as selected and the rounded one as not selected. It has no effect
    /// beyond the two colours.
    /// </summary>
    public void ChangeColoursCubedButton() {
        CubedButton.color = Color.green;
        RoundedButton.color = Color.white;
    }
    /// <summary>
    /// The mirror of ChangeColoursCubedButton, so exactly one of the two images is ever green after
    /// either call.
    /// </summary>
    public void ChangeColoursRoundedButton() {
        CubedButton.color = Color.white;
        RoundedButton.color = Color.green;
    }
    /// <summary>
    /// Selects Cam1. Like every CamButton method, it writes all fourteen button colours and all
    /// fourteen camera states, so the result does not depend on which camera was active before.
    /// </summary>
    public void CamButton1() {
        // Buttons are recoloured before cameras are switched, so a missing Image component throws
        // before any camera has changed.
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.green;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        // Exactly one camera of the group is set active, and it matches the single green button
        // above.
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        // CamCurrent is also turned off here, so leaving the current view for a numbered camera
        // never leaves two views active.
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam2 in the same way, so the Cam2 button is green and only Cam2 is active.
    /// </summary>
    public void CamButton2() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.green;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(true);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam3. A new camera added to the group would need a line in every one of these
    /// methods to keep the one-active rule.
    /// </summary>
    public void CamButton3() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.green;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(true);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam4, turning the other twelve numbered cameras and CamCurrent off.
    /// </summary>
    public void CamButton4() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.green;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(true);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam5. Cam, the main camera, is not part of this group and is left as it is.
    /// </summary>
    public void CamButton5() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.green;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(true);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam6, with its button green and the other thirteen buttons white.
    /// </summary>
    public void CamButton6() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.green;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(true);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam7. Pressing the same button again rewrites the same states and changes nothing.
    /// </summary>
    public void CamButton7() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.green;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(true);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam8, leaving only Cam8 active among the fourteen photo cameras.
    /// </summary>
    public void CamButton8() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.green;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(true);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam9 by setting every button colour and every camera state in the group.
    /// </summary>
    public void CamButton9() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.green;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(true);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam10. Its button's Image turns green and all the others turn white.
    /// </summary>
    public void CamButton10() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.green;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(true);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam11, with Cam11 the only photo camera left on.
    /// </summary>
    public void CamButton11() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.green;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(true);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam12. CamCurrent is turned off along with the other numbered cameras.
    /// </summary>
    public void CamButton12() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.green;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(true);
        Cam13.SetActive(false);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Selects Cam13, the last of the numbered cameras. As in the others, every other camera in the
    /// group is switched off.
    /// </summary>
    public void CamButton13() {
        CamCurrentButton.GetComponent<Image>().color = Color.white;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.green;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(true);
        CamCurrent.SetActive(false);
    }
    /// <summary>
    /// Returns to CamCurrent within the photo group. ExitPhotoButton also calls it to reset every
    /// button colour before it turns CamCurrent off again.
    /// </summary>
    public void CamButtonCurrent() {
        CamCurrentButton.GetComponent<Image>().color = Color.green;
        Cam1Button.GetComponent<Image>().color = Color.white;
        Cam2Button.GetComponent<Image>().color = Color.white;
        Cam3Button.GetComponent<Image>().color = Color.white;
        Cam4Button.GetComponent<Image>().color = Color.white;
        Cam5Button.GetComponent<Image>().color = Color.white;
        Cam6Button.GetComponent<Image>().color = Color.white;
        Cam7Button.GetComponent<Image>().color = Color.white;
        Cam8Button.GetComponent<Image>().color = Color.white;
        Cam9Button.GetComponent<Image>().color = Color.white;
        Cam10Button.GetComponent<Image>().color = Color.white;
        Cam11Button.GetComponent<Image>().color = Color.white;
        Cam12Button.GetComponent<Image>().color = Color.white;
        Cam13Button.GetComponent<Image>().color = Color.white;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        Cam4.SetActive(false);
        Cam5.SetActive(false);
        Cam6.SetActive(false);
        Cam7.SetActive(false);
        Cam8.SetActive(false);
        Cam9.SetActive(false);
        Cam10.SetActive(false);
        Cam11.SetActive(false);
        Cam12.SetActive(false);
        Cam13.SetActive(false);
        // The only place in the camera group that activates CamCurrent besides OpenPhotoButton.
        // After this line, it is the single active photo camera.
        CamCurrent.SetActive(true);
    }
}
