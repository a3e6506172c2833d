/*
 * Turns each typed line into one step of play. Do splits the line into words, takes the first as
 * the command and the words between the first and last as an object name, then feeds input to
 * Engine and runs frames. A click goes through Engine.Frame, so it lands after Start and before
 * Update. Slider, mouse and touch change state, then run one frame after the switch; frames runs
 * several, and show runs none but prints the scene. Bad numbers, missing words or an unknown name
 * print a message, and the input loop keeps going.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A player's commands: click OBJECT METHOD, slider OBJECT VALUE, mouse DX DY,
/// touch began|ended X Y, frames N (each other command but show runs one frame), and show.
/// </summary>
public static class Player
{
    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // For "click Main Camera Go" the target is "Main Camera" and the method "Go"; with two
        // words or fewer the target is empty.
        string target = string.Join(" ", words.Skip(1).SkipLast(1));
        try
        {
            switch (words[0])
            {
                // Returns rather than breaking, because the click's own frame is the only frame
                // this step runs.
                case "click": string method = words[^1]; Engine.Frame(() => Click(target, method)); return;
                // Engine.Objects holds inactive objects too; First throws
                // InvalidOperationException when none has the name, caught below.
                case "slider": Engine.Objects.First(o => o.name == target).GetComponent<Slider>().value = Number(words[^1]); break;
                case "mouse": Engine.Mouse(Number(words[1]), Number(words[2])); break;
                case "touch": Engine.Touch(words[1] == "began" ? TouchPhase.Began : TouchPhase.Ended, Number(words[2]), Number(words[3])); break;
                // The count is parsed again on every pass; "frames 0" runs no frame.
                case "frames": for (int i = 0; i < int.Parse(words[1]); i++) Engine.Frame(); return;
                case "show": Show(); return;
                default: Console.WriteLine("unknown command: " + line); return;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidOperationException)
        {
            Console.WriteLine("cannot do: " + line);
            return;
        }
        Engine.Frame();
    }

    /// <summary>
    /// Invariant culture, so "0.5" reads the same whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>A button press: the method of that name on the active object's script that has it.</summary>
    static void Click(string name, string method)
    {
        GameObject button = GameObject.Find(name);
        // Takes the first script whose type has a public method of that name, since GetMethod
        // without flags sees only public ones; Find returns null for an inactive object, which
        // ends here too.
        MonoBehaviour script = button?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method) != null);
        if (script == null)
        {
            Console.WriteLine("no active " + name + " with " + method);
            return;
        }
        Engine.Send(script, method);
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.SceneName);
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string line = Path(o.transform) + " " + o.transform.position;
            // The rotation is printed only when its text differs from the zero rotation's.
            if (o.transform.eulerAngles.ToString() != "(0, 0, 0)") line += " rotation " + o.transform.eulerAngles;
            Renderer renderer = o.GetComponent<Renderer>();
            // With no GUITexture the comparison with false is false, so only a disabled one marks
            // the object hidden.
            if ((renderer != null && !renderer.enabled) || o.GetComponent<GUITexture>()?.enabled == false) line += " hidden";
            if (renderer != null && renderer.material != null) line += " material " + renderer.material.name;
            // DetectRay is asked first, then DetectRayBase; with neither, CanAccess counts as true
            // and nothing is added.
            Collider other = o.GetComponent<DetectRay>()?.other ?? o.GetComponent<DetectRayBase>()?.other;
            if (!(o.GetComponent<DetectRay>()?.CanAccess ?? o.GetComponent<DetectRayBase>()?.CanAccess ?? true)) line += " CanAccess false, other " + other.gameObject.name;
            Image image = o.GetComponent<Image>();
            // Colours are matched exactly; any tint other than pure green or white prints "other".
            if (image != null) line += " colour " + (image.color.Equals(Color.green) ? "green" : image.color.Equals(Color.white) ? "white" : "other");
            Slider slider = o.GetComponent<Slider>();
            if (slider != null) line += " value " + slider.value.ToString(CultureInfo.InvariantCulture);
            Console.WriteLine(line);
        }
        Console.WriteLine("Globals ChosenBlock " + Globals.ChosenBlock + ", Add " + Globals.Add + ", Delete " + Globals.Delete + ", NumberAddOn " + Globals.NumberAddOn
            + ", ObjectHitByRay " + Globals.ObjectHitByRay + ", ActualHitName " + Globals.ActualHitName);
        // Find sees only active objects, so this needs Canvas active.
        UIManager ui = GameObject.Find("Canvas").GetComponent<UIManager>();
        Console.WriteLine("sky offset " + ui.SkyBox.mainTextureOffset + ", look sensitivity " + ui.Cam.GetComponent<SimpleSmoothMouseLook>().sensitivity);
    }

    /// <summary>
    /// Builds a path such as "Canvas/OptionsPanel/SkySlider" by walking up the parents, the form
    /// GameObject.Find also accepts.
    /// </summary>
    static string Path(Transform transform) => transform.parent == null ? transform.gameObject.name : Path(transform.parent) + "/" + transform.gameObject.name;
}
