using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's host, as a player types it.
public abstract class Session
{
    // The winning steps of each talk, in the order the talks open: k is a key, r1 to r3 a click on
    // the top, middle or bottom row.
    protected static readonly string[] WinningTalks =
    {
        "k k r3 k k k k k k k",
        "k k r3 k k k k r1 k k k",
        "k k k k r2 k k k r2 k k k k k k k",
        "k k k r1 k k r2 k k k",
        "k k k k k r2 k k k r1 k k k k k",
        "k k k r1 k r3 k k k k k k k k k k",
        "k k k k r2 k k k r1 k k k k k k k k r2 k",
    };
    static readonly int[] RowY = { 145, 95, 45 };
    protected readonly StringWriter said = new StringWriter();
    readonly Host host;

    protected Session()
    {
        host = new Host(said);
        host.Start();
    }

    protected void Play(params string[] lines)
    {
        foreach (string line in lines)
            host.Run(line);
    }

    protected void Steps(string steps)
    {
        foreach (string step in steps.Split(' '))
            if (step == "k")
                Play("key space");
            else
                Play($"mouse 500 {RowY[step[1] - '1']}", "click");
    }

    // Clicks where the chair stands and, once the talk has opened, takes the steps.
    protected void Talk(string steps)
    {
        Play("wait 0.1", "click", "wait 1.1");
        Steps(steps);
    }

    protected void DriveToBrother() => Play("hold d 1.3", "hold w 2.5");

    protected void BrotherToMirror() => Play("hold s 2.5", "hold a 1.3", "hold w 4");

    protected void Win(int talks)
    {
        DriveToBrother();
        foreach (string steps in WinningTalks.Take(talks))
            Talk(steps);
    }

    protected int Count(string line) => said.ToString().Split('\n').Count(l => l == line);

    protected static Transform Find(string name) => GameObject.Find(name).transform;

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static InteractionsScripts Interact => Get<InteractionsScripts>("InteractionCollider");

    protected static int Talking => Get<Dialogs>("Dialogs").whosTalking;

    protected static string Text => Get<GUIText>("Dialogs").text;

    protected static float Alpha(string name) => Get<Renderer>(name).material.color.a;

    protected static float Black => GUI.drawn[^1].color.a;

    protected static Transform View => Camera.main.transform;

    protected static float Signed(float degrees) => (degrees % 360 + 540) % 360 - 180;

    // How far a wheel has turned about its own x axis.
    protected static float Spin(string wheel)
    {
        Vector3 forward = Find(wheel).localRotation * Vector3.forward;
        return (float)(Math.Atan2(-forward.y, forward.z) * 180 / Math.PI);
    }

    protected static void At(Vector3 expected, Vector3 actual) => At(expected.x, expected.y, expected.z, actual);

    protected static void At(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 0.01);
        Assert.Equal(y, actual.y, 0.01);
        Assert.Equal(z, actual.z, 0.01);
    }
}
