// Plays the game once through as a player would, on the engine stand-in, printing each scene that
// loads and each press or drag; exits 0 when the main menu is back, 1 when a wait runs out.
using System;
using UnityEngine;

public static class Player
{
    static string scene;

    /// <summary>One frame; prints the scene when a new one has loaded.</summary>
    public static void Frame()
    {
        Engine.Frame();
        if (Engine.Scene != scene) Console.WriteLine("== scene " + (scene = Engine.Scene));
    }

    public static void WaitFor(string what, Func<bool> done, float seconds = 90)
    {
        for (float end = Time.time + seconds; !done(); Frame())
            if (Time.time > end) throw new TimeoutException("waited in vain for " + what);
    }

    public static bool Still(string name) { return GameObject.Find(name).GetComponent<iTween>() == null; }

    public static bool At(string name, float x, float y)
    {
        var position = GameObject.Find(name).transform.position;
        return Math.Abs(position.x - x) < 0.01f && Math.Abs(position.y - y) < 0.01f;
    }

    /// <summary>True when the object has no tween left and stands at x, y.</summary>
    public static bool In(string name, float x, float y) { return Still(name) && At(name, x, y); }

    public static void Click(string name)
    {
        Console.WriteLine("> click " + name);
        Engine.Press(GameObject.Find(name));
        Engine.Release();
        Frame();
    }

    /// <summary>Presses the object, moves the pointer onto the other and releases once done holds.</summary>
    public static void Drag(string name, string onto, Func<bool> done)
    {
        Console.WriteLine("> drag " + name + " onto " + onto);
        Engine.Press(GameObject.Find(name));
        Frame();
        Engine.Point(GameObject.Find(onto).transform.position);
        WaitFor(name + " on " + onto, done, 1);
        Engine.Release();
        Frame();
    }

    public static void Hold(string name, float seconds)
    {
        Console.WriteLine("> hold " + name + " for " + seconds + " s");
        Engine.Press(GameObject.Find(name));
        for (float end = Time.time + seconds; Time.time < end;) Frame();
        Engine.Release();
        Frame();
    }

    /// <summary>A click event with an argument.</summary>
    public static void Send(string name, string message, int value)
    {
        Console.WriteLine("> " + name + " gets " + message + "(" + value + ")");
        GameObject.Find(name).SendMessage(message, value);
        Frame();
    }

    public static bool Enabled<T>(string name) where T : Component
    {
        var component = GameObject.Find(name).GetComponent<T>();
        return component is Behaviour behaviour ? behaviour.enabled : component is Collider collider ? collider.enabled : (component as Renderer).enabled;
    }

    /// <summary>The chalk button, then the chalk onto the patch.</summary>
    public static void Chalk()
    {
        WaitFor("the chalk button", () => Enabled<tk2dButton>("ChockBtn"));
        Click("ChockBtn");
        WaitFor("the chalk", () => Still("ChockObj"));
        Drag("ChockObj", "PatchCollider", () => !Enabled<BoxCollider>("PatchCollider"));
    }

    /// <summary>Chalk, then cutter: one round of the cutting step.</summary>
    public static void CutRound()
    {
        Chalk();
        WaitFor("the cutter button", () => !Enabled<tk2dButton>("ChockBtn") && Still("CutterBtn"));
        Click("CutterBtn");
        WaitFor("the cutter", () => Still("CutterObj"));
        Drag("CutterObj", "PatchCollider", () => !Enabled<BoxCollider>("CutterObj"));
    }

    public static void Cut()
    {
        CutRound();
        CutRound();
        WaitFor("Next", () => In("NextBtn", 0, -2.5f));
        Click("NextBtn");
    }

    /// <summary>The thread onto the machine, until the trimmed piece is at the needle.</summary>
    public static void Thread()
    {
        Click("NalkkiBtn");
        WaitFor("the thread stand", () => Still("NalikiStand"));
        Drag("BlackNaliki", "NalikiCollider", () => Enabled<MeshRenderer>("MachineNalki"));
        WaitFor("the needle", () => Enabled<MeshRenderer>("Pointer"));
    }

    /// <summary>Holds the wheel past its count of 1690 frames.</summary>
    public static void Wheel()
    {
        WaitFor("the wheel", () => Enabled<BoxCollider>("GolChakr"));
        Hold("GolChakr", 29);
    }

    public static void Sew()
    {
        Thread();
        Wheel();
        Wheel();
        WaitFor("Next", () => In("NextBtn", 3.8f, -2));
        Click("NextBtn");
    }

    public static int Main()
    {
        Scenes.Register();
        try
        {
            Engine.Begin("Splash");
            Frame();
            WaitFor("the main menu", () => Engine.Scene == "MainManue");
            WaitFor("Play", () => In("Play", -0.72f, -1.97f));
            Click("Play");
            WaitFor("the balls", () => Engine.Scene == "LevelSelection" && In("Ball_3", 2, -1.97f));
            Send("LevelManager", "SelectedBall", 2);
            WaitFor("the cutting step", () => Engine.Scene == "SweingScene");
            Cut();
            WaitFor("the sewing step", () => Engine.Scene == "BlackPatchCut");
            Sew();
            WaitFor("Next", () => Engine.Scene == "Joining_Scene" && In("nxtbtn", -2.26766f, 0.623764f));
            Click("nxtbtn");
            WaitFor("home", () => Engine.Scene == "packing_scene" && In("homebtn", -3.39f, -1.736827f));
            Send("PackingManager", "Btns", 1);
            WaitFor("the main menu", () => Engine.Scene == "MainManue");
            Console.WriteLine("The play is through.");
            return 0;
        }
        catch (TimeoutException e)
        {
            Console.WriteLine("Stopped: " + e.Message + " (scene " + Engine.Scene + ", " + Time.time + " s)");
            return 1;
        }
    }
}
