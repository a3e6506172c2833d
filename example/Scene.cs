/*
 * Builds the whole scene in code and ignores the name it is given. It builds a camera with look
 * and ray scripts, a fake block left in the scene, and two block templates taken out of it. It
 * adds a wide earth slab with a ground marker, and a Canvas whose UIManager fields are wired by
 * hand or, for the photo cameras, by reflection. A share object and an ads object come last.
 * Panels made hidden keep their children's scripts from starting until they are shown.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene that the scripts expect, built in code: the engine's scene files are not written, so
/// every scene name gets the same scene.
/// </summary>
public static class Scene
{
    public static void Build(string name)
    {
        GameObject camera = new GameObject("Main Camera");
        // With zero angles forward is (0, 0, 1), so the camera faces the fake block at the origin;
        // that block's Front marker begins 3.39 ahead, at z -0.61.
        camera.transform.position = new Vector3(0, 0, -4);
        camera.AddComponent<Camera>();
        // The camera turns before it aims, so a frame's ray follows that frame's mouse.
        camera.AddComponent<SimpleSmoothMouseLook>();
        // 1 << 8 is 256, the mask bit of layer 8, which every marker made by Trigger uses.
        camera.AddComponent<ShootRayCast>().Earthy = 1 << 8;

        // This block is not passed to Prefab, so it stays live at the origin. Its Bottom marker
        // spans y -0.61 to -0.51 and overlaps EarthLayer1's top at -0.5, so it gets OnTriggerEnter
        // in the first frame.
        Block("Square Earth Fake", "NoKill");
        // Array order fixes each block's number: Grass is 0 and Stone 1, the BlockNumber given to
        // each choose button below.
        GameObject[] blocks = { Block("Grass", "SolidBlock"), Block("Stone", "SolidBlock") };
        foreach (GameObject block in blocks)
        {
            // Removed from the scene with their children, so these never update or collide;
            // Instantiate copies them back in.
            Engine.Prefab(block);
        }

        // The solid slab spans y -1.5 to -0.5 and x and z from -50 to 50; it keeps the default
        // layer, so the layer-8 ray passes it.
        GameObject earth = new GameObject("EarthLayer1") { tag = "SolidBlock" };
        earth.transform.position = new Vector3(0, -1, 0);
        earth.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        GameObject ground = Child(earth, "Ground");
        // World y -0.44; the 0.1-thick trigger spans -0.49 to -0.39, clear of the slab's top at
        // -0.5, but it overlaps the fake block, which spans -0.5 to 0.5.
        ground.transform.localPosition = new Vector3(0, 0.56f, 0);
        ground.AddComponent<MeshRenderer>();
        Trigger(ground, new Vector3(100, 0.1f, 100));
        ground.AddComponent<DetectRayBase>();

        GameObject canvas = new GameObject("Canvas");
        UIManager ui = canvas.AddComponent<UIManager>();
        ui.Blocks = blocks;
        ui.Cam = camera;
        ui.SkyBox = new Material { name = "Sky" };
        ui.ControlsPanel = Child(canvas, "ControlsPanel");
        // Made hidden, so its buttons are inactive in the hierarchy: Start and Update skip them
        // and Find cannot reach them until the panel is shown.
        ui.ChoosePanel = Child(canvas, "ChoosePanel", false);
        for (int i = 0; i < blocks.Length; i++)
        {
            // Button names come from the blocks, e.g. "GrassButton".
            BlockChoose choose = Child(ui.ChoosePanel, blocks[i].name + "Button").AddComponent<BlockChoose>();
            choose.BlockNumber = i;
            choose.ControlsPanel = ui.ControlsPanel;
            choose.ChoosePanel = ui.ChoosePanel;
        }
        ui.OptionsPanel = Child(canvas, "OptionsPanel", false);
        ui.CubedButton = Child(ui.OptionsPanel, "CubedButton").AddComponent<Image>();
        ui.RoundedButton = Child(ui.OptionsPanel, "RoundedButton").AddComponent<Image>();
        ui.SkySlider = Child(ui.OptionsPanel, "SkySlider").AddComponent<Slider>();
        ui.LookSlider = Child(ui.OptionsPanel, "LookSlider").AddComponent<Slider>();
        // The look and walk sliders start at 1.
        ui.LookSlider.value = 1;
        ui.WalkSlider = Child(ui.OptionsPanel, "WalkSlider").AddComponent<Slider>();
        ui.WalkSlider.value = 1;
        ui.PhotoPanel = Child(canvas, "PhotoPanel", false);
        ui.LoadingPanel = Child(canvas, "LoadingPanel", false);
        // Hidden, and referenced only by AndroidShare.
        GameObject waterMark = Child(canvas, "WaterMark", false);

        // The photo cameras CamCurrent and Cam1..Cam13, off at first, and their buttons.
        foreach (string cam in new[] { "CamCurrent", "Cam1", "Cam2", "Cam3", "Cam4", "Cam5", "Cam6", "Cam7", "Cam8", "Cam9", "Cam10", "Cam11", "Cam12", "Cam13" })
        {
            GameObject photoCamera = new GameObject(cam);
            photoCamera.AddComponent<Camera>();
            photoCamera.SetActive(false);
            // UIManager needs public fields named exactly like these strings; GetField gives null
            // for any other name.
            typeof(UIManager).GetField(cam).SetValue(ui, photoCamera);
            GameObject button = Child(ui.PhotoPanel, cam + "Button");
            button.AddComponent<Image>();
            typeof(UIManager).GetField(cam + "Button").SetValue(ui, button);
        }

        GameObject share = new GameObject("Share");
        AndroidShare androidShare = share.AddComponent<AndroidShare>();
        androidShare.PhotoPanel = ui.PhotoPanel;
        androidShare.WaterMark = waterMark;
        // With the 1280 by 720 screen this spans x 1180 to 1260 and y 20 to 100; a touch at (1200,
        // 50) lies inside.
        share.AddComponent<GUITexture>().pixelInset = new Rect(1180, 20, 80, 80);

        new GameObject("Ads").AddComponent<GoogleAdsScripts>();
    }

    /// <summary>
    /// A unit block with its six face markers. Faces are 0.1 thick and 0.9 wide, just outside the
    /// block, so they overlap a neighbour's box but never their own block's.
    /// </summary>
    static GameObject Block(string name, string tag)
    {
        GameObject block = new GameObject(name) { tag = tag };
        block.AddComponent<MeshRenderer>().material = new Material { name = name };
        block.AddComponent<BoxCollider>();
        // The block's box spans -0.5 to 0.5; this marker spans 0.51 to 0.61, so it misses its own
        // block but overlaps a block one unit above, which spans 0.5 to 1.5.
        Face(block, "Cube", "Top", new Vector3(0, 0.56f, 0), new Vector3(0.9f, 0.1f, 0.9f));
        Face(block, "Cube Bottom", "Bottom", new Vector3(0, -0.56f, 0), new Vector3(0.9f, 0.1f, 0.9f));
        Face(block, "Cube Front", "Front", new Vector3(0, 0, -0.56f), new Vector3(0.9f, 0.9f, 0.1f));
        Face(block, "Cube Back", "Back", new Vector3(0, 0, 0.56f), new Vector3(0.9f, 0.9f, 0.1f));
        Face(block, "Cube Right", "Right", new Vector3(0.56f, 0, 0), new Vector3(0.1f, 0.9f, 0.9f));
        Face(block, "Cube Left", "Left", new Vector3(-0.56f, 0, 0), new Vector3(0.1f, 0.9f, 0.9f));
        return block;
    }

    static void Face(GameObject block, string name, string side, Vector3 place, Vector3 size)
    {
        GameObject face = Child(block, name);
        face.transform.localPosition = place;
        // The renderer is off, so show lists every face marker as hidden.
        face.AddComponent<MeshRenderer>().enabled = false;
        Trigger(face, size);
        face.AddComponent<DetectRay>().Side = side;
    }

    /// <summary>A trigger box on the layer that the centre ray sees (Earthy, layer 8).</summary>
    static void Trigger(GameObject marker, Vector3 size)
    {
        marker.layer = 8;
        BoxCollider box = marker.AddComponent<BoxCollider>();
        // Engine reports only trigger against solid pairs, so markers never signal one another.
        box.isTrigger = true;
        box.size = size;
    }

    static GameObject Child(GameObject parent, string name, bool shown = true)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        // Set after parenting, because activeInHierarchy also follows the parent's state.
        child.SetActive(shown);
        return child;
    }
}
