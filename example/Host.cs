// The host's part, which Unity plays for the scripts: it starts the engine stand-in at the main
// scene, turns typed commands into frames of input and prints what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// A Host's seen and level persist across commands, so each Report prints only what differs from
/// the previous frame. Main calls Start once, then hands every input line to Run.
/// </summary>
public class Host
{
    /// <summary>
    /// Status indexes this with the Dialogs script's whosTalking, so 0 prints "nobody" and 7 prints
    /// "reflection".
    /// </summary>
    static readonly string[] Speakers = { "nobody", "brother", "mother", "best friend", "spider queen", "maid", "monster", "reflection" };
    /// <summary>
    /// Only objects with these names have their local position and rotation printed when they
    /// change.
    /// </summary>
    static readonly string[] Watched = { "ChoiceMarker", "MenuCursor", "Sparkles", "Spotlight" };
    readonly TextWriter output;
    /// <summary>
    /// Last reported value per thing, keyed by object reference, so a GameObject and its Transform,
    /// GUIText, Animation and AudioSource each keep their own entry.
    /// </summary>
    readonly Dictionary<object, string> seen = new Dictionary<object, string>();
    /// <summary>
    /// Null before the first Report, so that report prints the scene-loaded line.
    /// </summary>
    string level;

    public Host(TextWriter output)
    {
        this.output = output;
    }

    public static void Main()
    {
        // Status formats floats with the current culture, so fixing it keeps a dot as the decimal
        // separator on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var host = new Host(Console.Out);
        host.Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            host.Run(line);
    }

    public void Start()
    {
        // Scenes are registered before Engine.Start, which looks the builder up by name.
        Scenes.Register();
        Engine.Start(Scenes.Main);
        // In this first report, shown/hidden states and watched places only record a baseline, but
        // a clip already playing at load, such as the main scene's music, is announced.
        Report();
        output.WriteLine(Status());
    }

    // One command: it runs frames, then prints the status line.
    public void Run(string line)
    {
        // A blank line splits into no words, so it runs nothing and prints no status.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        try
        {
            switch (w[0])
            {
                // Keys joined by '+' stay held for the whole span but count as newly pressed only
                // in its first frame; "hold w+a 0.5" holds both for 25 frames.
                case "hold" when w.Length == 3:
                    string[] keys = w[1].Split('+');
                    Frames(Seconds(w[2]), first =>
                    {
                        Input.held.UnionWith(keys);
                        if (first)
                            Input.down.UnionWith(keys);
                    });
                    break;
                case "key" when w.Length == 2:
                    Frames(1, first =>
                    {
                        Input.held.Add(w[1]);
                        Input.down.Add(w[1]);
                    });
                    break;
                // Axis values are per frame and repeat each frame, so "look 2 0 1" gives Mouse X
                // of 2 in each of 50 frames.
                case "look" when w.Length == 4:
                    float x = Number(w[1]), y = Number(w[2]);
                    Frames(Seconds(w[3]), first => (Input.mouseX, Input.mouseY) = (x, y));
                    break;
                case "mouse" when w.Length == 3:
                    // Frames never resets mousePosition, so it stays until the next mouse command.
                    Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                    Frames(1, first => { });
                    break;
                case "click" when w.Length == 1:
                    Frames(1, first => Input.mouseDown = true);
                    break;
                case "wait" when w.Length == 2:
                    Frames(Seconds(w[1]), first => { });
                    break;
                // A wrong word or word count takes the same path as an unreadable number, for
                // which float.Parse throws the same exception.
                default:
                    throw new FormatException();
            }
        }
        catch (FormatException)
        {
            // Every number is parsed before Frames is called, so a bad command runs no frame.
            output.WriteLine("error: not a command: " + line);
            return;
        }
        output.WriteLine(Status());
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// Whole frames at 50 per second, not scaled by timeScale, and at least one: "0.5" gives 25,
    /// "0.01" gives 1.
    /// </summary>
    static int Seconds(string text) => Math.Max(1, (int)Math.Round(Number(text) / Time.frame));

    /// <summary>
    /// Each frame starts from no input, with only mousePosition carried over; input then sets this
    /// frame's values and gets true only on the first. A script quitting ends the loop early.
    /// </summary>
    void Frames(int count, Action<bool> input)
    {
        for (int i = 0; i < count && !Engine.quit; i++)
        {
            Input.held.Clear();
            Input.down.Clear();
            Input.mouseDown = false;
            Input.mouseX = Input.mouseY = 0;
            input(i == 0);
            Engine.Frame();
            Report();
        }
    }

    // Prints what changed in the last frame.
    void Report()
    {
        if (Engine.quit)
        {
            output.WriteLine("quit");
            return;
        }
        // The new scene's objects replace the old ones, so seen is cleared and everything starts
        // from a fresh baseline.
        if (Engine.level != level)
        {
            level = Engine.level;
            seen.Clear();
            output.WriteLine("scene " + level + " loaded");
        }
        foreach (GameObject go in Engine.objects)
        {
            Transform t = go.transform;
            // Scale x below 0.5 counts as hidden; Scenes hides objects at scale 0.01.
            string shown = t.localScale.x < 0.5f ? "hidden" : "shown";
            string before = Swap(go, shown);
            if (before != null && before != shown)
                output.WriteLine(go.name + " " + shown);
            if (Watched.Contains(go.name))
            {
                // Keyed by the Transform so this entry doesn't overwrite the GameObject's
                // shown/hidden one.
                string place = $"at {t.localPosition} facing {t.localRotation.eulerAngles}";
                before = Swap(t, place);
                if (before != null && before != place)
                    output.WriteLine(go.name + " " + place);
            }
            var text = go.GetComponent<GUIText>();
            // A missing previous value counts as empty, so empty text is never announced on first
            // sight; blank lines between paragraphs print as an indent under "text: ".
            if (text != null && (Swap(text, text.text) ?? "") != text.text)
                output.WriteLine(text.text == "" ? "text cleared" : "text: " + text.text.Replace("\n\n", "\n      "));
            var animation = go.GetComponent<Animation>();
            if (animation != null && Swap(animation, animation.playing) != animation.playing)
                output.WriteLine(go.name + " plays " + animation.playing);
            var audio = go.GetComponent<AudioSource>();
            if (audio != null)
            {
                // Only looping sources report stopping; a one-shot clip runs out silently once its
                // length has passed.
                string sound = audio.isPlaying ? audio.clip.name : null;
                before = Swap(audio, sound);
                if (sound != null && sound != before)
                    output.WriteLine("sound: " + sound);
                else if (sound == null && before != null && audio.loop)
                    output.WriteLine("sound stops: " + before);
            }
        }
    }

    /// <summary>
    /// Stores the new value and returns the previous one, or null for a key not seen since the last
    /// scene change.
    /// </summary>
    string Swap(object key, string now)
    {
        seen.TryGetValue(key, out string before);
        seen[key] = now;
        return before;
    }

    string Status()
    {
        string status = $"[{Engine.level} t={Time.time:0.00} speed {Time.timeScale} cursor {(Screen.lockCursor ? "locked" : "free")}]";
        // Without the chair object, as in the menu scenes, only the bracketed header is shown.
        GameObject hang = GameObject.Find("Hang");
        if (hang == null)
            return status;
        Transform chair = hang.transform, view = Camera.main.transform, fake = GameObject.Find("FakeHang").transform;
        var interact = GameObject.Find("InteractionCollider").GetComponent<InteractionsScripts>();
        // Alpha of the last texture drawn in OnGUI this frame, or "-" when none was, since Engine
        // clears the list before OnGUI.
        string black = GUI.drawn.Count == 0 ? "-" : GUI.drawn[^1].color.a.ToString("0.00");
        return status + $" chair {chair.position} yaw {Angle(chair.eulerAngles.y)}"
            + $" | view {view.position} pitch {Angle(view.eulerAngles.x)} yaw {Angle(view.eulerAngles.y)}"
            + $" | reflection x {fake.position.x:0.00} z {fake.position.z:0.00} yaw {Angle(fake.eulerAngles.y)}"
            + $" | black {black} white {Alpha("FullWhite")} message {Alpha("MirrorMessage")} talk cursor {Alpha("DialogCursor")}"
            + $" | light {GameObject.Find("Spotlight").GetComponent<Light>().intensity:0.00}"
            + $" | music {interact.music.volume:0.00} exit {(interact.exitCollider.isTrigger ? "open" : "shut")}"
            + $" | wins {interact.HowManyWin} | talking {Speakers[GameObject.Find("Dialogs").GetComponent<Dialogs>().whosTalking]}";
    }

    /// <summary>
    /// Maps 0 to 360 into -180 to 180 and rounds to one decimal, so 350 gives "-10.0"; adding 0
    /// turns a negative zero into zero so "-0.0" never prints.
    /// </summary>
    static string Angle(float degrees) => (Math.Round(degrees > 180 ? degrees - 360 : degrees, 1) + 0).ToString("0.0");

    static string Alpha(string name) => GameObject.Find(name).renderer.material.color.a.ToString("0.00");
}
