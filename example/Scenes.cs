// The scenes, as the engine would load them: each builder makes the named objects, components and
// serialized fields that the scripts look up. No art: an object is a name at a place.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        // These keys are the names that Engine.Begin and SceneManager.LoadScene take. Engine.Load
        // only logs a name that is not here and builds nothing, and the host compares Engine.Scene
        // against these same strings.
        Engine.Scenes["Splash"] = Splash;
        Engine.Scenes["MainManue"] = Menu;
        Engine.Scenes["LevelSelection"] = Levels;
        Engine.Scenes["SweingScene"] = Cutting;
        Engine.Scenes["BlackPatchCut"] = Sewing;
        Engine.Scenes["Joining_Scene"] = Joining;
        Engine.Scenes["packing_scene"] = Packing;
    }

    /// <summary>A named object at a place with its components.</summary>
    public static GameObject Make(string name, float x, float y, params Type[] components)
    {
        // The constructor already adds the object to Engine.Objects. Each AddComponent first adds
        // any RequireComponent types, then runs a behaviour's Awake at once because the new object
        // is active, so Awake sees only default fields: whatever a caller sets after Make is not
        // there yet.
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    static GameObject Hidden(string name, float x, float y, params Type[] components)
    {
        // The renderer goes first so GetComponent<MeshRenderer> picks it. Only the renderer is
        // switched off, so any collider passed in still takes part in contacts and the object can
        // still be found by name.
        var go = Make(name, x, y, new[] { typeof(MeshRenderer) }.Concat(components).ToArray());
        go.GetComponent<MeshRenderer>().enabled = false;
        return go;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, bool enabled = true)
    {
        // The BoxCollider is what makes the button clickable: Engine.Mouse sends mouse messages
        // only to a pressed object whose collider is enabled.
        var button = Make(name, x, y, typeof(MeshRenderer), typeof(BoxCollider), typeof(tk2dButton)).GetComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        // This is set after Awake has run. Switching off an enabled button on an active object
        // calls OnDisable, and a disabled behaviour gets no Start or Update until it is enabled
        // again, which Player waits for through Enabled<tk2dButton>.
        button.enabled = enabled;
        return button.gameObject;
    }

    static GameObject[] Inactive(params GameObject[] objects)
    {
        // Their Awake has already run inside Make; once inactive, GameObject.Find skips them and
        // their children.
        foreach (var o in objects) o.SetActive(false);
        return objects;
    }

    /// <summary>The black, green and blue objects that a level shows, hidden.</summary>
    static GameObject[] Colours(string what)
    {
        // Names join colour and suffix, for example BlackBall, GreenBall and BlueBall for "Ball".
        // The callers assign by index in this order: black, green, blue.
        return Inactive(new[] { "Black", "Green", "Blue" }.Select(colour => Make(colour + what, 2, 0, typeof(MeshRenderer))).ToArray());
    }

    static void Music()
    {
        Make("Music", 0, 0, typeof(AudioSource), typeof(BgSoundController)).GetComponent<AudioSource>().Play();
    }

    static void Splash()
    {
        Make("SplashManager", 0, 0, typeof(Splash_Script));
        Music();
        Make("collision", 1, 1, typeof(ParticleSystem), typeof(MeshRenderer));
        Make("partical1", -1, 1, typeof(ParticleSystem), typeof(MeshRenderer));
        Make("Background", 0, 0, typeof(MeshRenderer), typeof(bgScrollling)).GetComponent<bgScrollling>().speed = 0.1f;
    }

    static void Menu()
    {
        var menu = Make("MenuManager", 0, 0, typeof(MainMenu));
        Make("Character", 6, -0.6f, typeof(tk2dSprite), typeof(BlinkEffect));
        Make("title", -1.4f, 4, typeof(MeshRenderer));
        // Play starts at y -5, while Player waits for it to stand still at (-0.72, -1.97), so it
        // is clicked only once something has moved it there and its iTween is gone.
        Button("Play", -0.72f, -5, menu, "NextLevel");
        Make("Sun", 3, 2, typeof(MeshRenderer), typeof(LoopRotate));
        Music();
    }

    /// <summary>A ball is picked by sending SelectedBall with its number, as a click event does.</summary>
    static void Levels()
    {
        Make("LevelManager", 0, 0, typeof(LevelHandler));
        Make("LevelHeading", 0, 4, typeof(MeshRenderer), typeof(jellyeffect));
        Make("Ball_1", -2, -5, typeof(MeshRenderer), typeof(ButtonEffect));
        Make("Ball_2", 0, -5, typeof(MeshRenderer), typeof(JuiceJelly));
        Make("Ball_3", 2, -5, typeof(MeshRenderer));
    }

    /// <summary>The patch lies at (-1, 0), deeper than the chalk's first box; the marks lie on the path.</summary>
    static void Cutting()
    {
        var cutting = Make("BlaclPatch", 0, 0, typeof(BlackPatchCutting));
        // The four stages all lie at the patch's place (-1, 0) and start inactive, so Find returns
        // none of them until one is switched on.
        cutting.GetComponent<BlackPatchCutting>().CuttingArr = Inactive(Enumerable.Range(0, 4).Select(i => Make("Patch_" + i, -1, 0, typeof(MeshRenderer))).ToArray());
        Make("lether_Sheet", -10, 0, typeof(MeshRenderer));
        Make("PatchSketch", -1, 6, typeof(MeshRenderer));
        Button("ChockBtn", 6, 1, cutting, "CallChckObject", false);
        Button("CutterBtn", 6, -1, cutting, "CutterBtnClick", false);
        Make("ChockObj", 9, 2, typeof(BoxCollider), typeof(tk2dSprite), typeof(ChockCollisionHandler));
        // Contacts test depth too. PatchCollider sits at z 2 with half depth 0.5, so the chalk's
        // box as made (z 0, half depth 0.5) gives 2 < 1, false, and never touches it. The cutter's
        // depth 8 gives 2 < 4 + 0.5, so it touches whenever |dx| < 0.5 + 0.3 and y overlaps
        // likewise.
        Make("CutterObj", 9, -2, typeof(BoxCollider), typeof(tk2dSprite), typeof(ChockCollisionHandler)).GetComponent<BoxCollider>().size = new Vector3(1, 1, 8);
        var patch = Make("PatchCollider", -1, 0, typeof(BoxCollider));
        // Make puts everything at z 0; this moves the patch to z 2 for the depth test above.
        patch.transform.position = new Vector3(-1, 0, 2);
        patch.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 1);
        Hidden("TrimmedPiece", -1, 0);
        var marks = Make("CutterObjsParent", -1, 0);
        foreach (var x in new[] { -1.8f, -1.2f, -0.6f })
        {
            var mark = Hidden("ChalkMark", x, 0.8f, typeof(BoxCollider));
            mark.tag = "ChakMark";
            mark.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 1);
            // Parenting keeps the world place, so the mark at x -1.8 gets local position (-0.8,
            // 0.8) under the parent at (-1, 0). All three marks share one name, so Find returns
            // only the first of them.
            mark.transform.parent = marks.transform;
        }
        var path = Make("Path", 0, 0, typeof(iTweenPath)).GetComponent<iTweenPath>();
        path.pathName = "Patch_Path";
        // The five nodes go round the 1.6 by 1.6 square about (-1, 0) and end where they start.
        // The marks' x values -1.8, -1.2 and -0.6 fall on its top edge, which runs from -1.8 to
        // -0.2 at y 0.8.
        path.nodes = new[] { new Vector3(-1.8f, 0.8f, 0), new Vector3(-0.2f, 0.8f, 0), new Vector3(-0.2f, -0.8f, 0), new Vector3(-1.8f, -0.8f, 0), new Vector3(-1.8f, 0.8f, 0) };
        Button("NextBtn", 0, -6, cutting, "NextLevelButton");
        Make("Arrow", 3, 2.5f, typeof(MeshRenderer), typeof(ArrowEffect));
    }

    static void Sewing()
    {
        Make("GolChakr", 2, -1, typeof(tk2dSprite), typeof(dg));
        var sewing = Make("SweingManager", 0, 0, typeof(SweingHandler)).GetComponent<SweingHandler>();
        sewing.CuttingArr = Enumerable.Range(0, 4).Select(i => Make("Piece_" + i, 0, -3, typeof(MeshRenderer))).ToArray();
        Inactive(sewing.CuttingArr.Skip(1).ToArray());
        sewing.pointerArr = new[] { Make("Pointer (1)", 3, -2.2f, typeof(MeshRenderer), typeof(LeftArrowEffect)), Make("Pointer (2)", 0, 2.5f, typeof(MeshRenderer), typeof(rightarrow)) };
        Hidden("Pointer", 1, -1, typeof(arrowneweffect));
        Button("NalkkiBtn", 3, -3, sewing.gameObject, "ThreadStand");
        var stand = Make("NalikiStand", -7.3f, -0.3f, typeof(MeshRenderer));
        // Parenting keeps the world place (-7.3, 0.5) and leaves a local offset of (0, 0.8) from
        // the stand, so the thread moves with the stand.
        Make("BlackNaliki", -7.3f, 0.5f, typeof(MeshRenderer), typeof(tk2dSprite), typeof(dg)).transform.parent = stand.transform;
        // The box is added after the handler, so the handler's Awake runs before this object has a
        // collider. A depth of 4 gives a half depth of 2.
        Make("NalikiCollider", 0, 1.5f, typeof(SweingCollisionHandler)).AddComponent<BoxCollider>().size = new Vector3(1, 1, 4);
        Hidden("MachineNalki", -2.64f, 1);
        Hidden("TrimmedPiece", -2.64f, -4, typeof(BoxCollider), typeof(Animator), typeof(SweingCollisionHandler));
        Make("NeedleCollider", -2.64f, 0.3f, typeof(BoxCollider)).GetComponent<BoxCollider>().enabled = false;
        Make("Needle", -2.64f, 1.5f, typeof(MeshRenderer), typeof(niddle));
        Make("PinTop", -2.64f, 1.2f, typeof(MeshRenderer), typeof(DownArrowEffect)).GetComponent<DownArrowEffect>().enabled = false;
        Make("Pin", -2.64f, 0.8f, typeof(MeshRenderer), typeof(DownArrowEffect)).GetComponent<DownArrowEffect>().enabled = false;
        Button("NextBtn", 3.8f, -6, sewing.gameObject, "Load_Next_Scene");
    }

    /// <summary>
    /// The claw comes down onto its stop, where boll1 just touches the flat boll_pos below it; the
    /// balls' boxes are as wide as the claw's way out, so that boll1 stays in touch while the claw
    /// swings away, and boll2 and boll3 touch boll_pos as they are switched on.
    /// </summary>
    static void Joining()
    {
        var joining = Make("JoiningManager", 0, 0, typeof(Game_Manager_Joing_Script)).GetComponent<Game_Manager_Joing_Script>();
        var balls = Colours("Ball");
        joining.blackb = balls[0];
        joining.grenb = balls[1];
        joining.blueackb = balls[2];
        var claw = Make("claw_items", -3.71f, 3, typeof(MeshRenderer), typeof(CranEffect));
        foreach (var name in new[] { "boll1", "boll2", "boll3" })
        {
            var ball = Make(name, -3.71f, 2, typeof(MeshRenderer), typeof(Joining_Script));
            // A box 5 wide gives a half width of 2.5, so against boll_pos (half width 0.5) the x
            // test passes for |dx| < 3.
            ball.AddComponent<BoxCollider>().size = new Vector3(5, 1, 1);
            ball.GetComponent<MeshRenderer>().enabled = ball.GetComponent<BoxCollider>().enabled = name == "boll1";
            ball.transform.parent = claw.transform;
        }
        // This box is 0.1 high (half 0.05). Against a ball's half height of 0.5, they touch while
        // the ball's y lies between -3.075 and -2.525 + 0.55 = -1.975.
        Hidden("boll_pos", -3.71f, -2.525f, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
        Hidden("boll2_pos", -2.6f, -1.98f);
        Hidden("boll3_pos", -1.5f, -1.98f);
        // The target is the first active boll1. The button starts at y 4, and Player's wait for x
        // -2.26766 passes at x -2.27 because the 0.00234 gap is within its 0.01 tolerance.
        Button("nxtbtn", -2.27f, 4, GameObject.Find("boll1"), "Next_Scene_Load");
        Make("Gear", 3, 2, typeof(MeshRenderer), typeof(Rotation));
    }

    /// <summary>"reply" and "homebtn" send Btns with 2 and with 1, as click events with an argument do.</summary>
    static void Packing()
    {
        var packing = Make("PackingManager", 0, 0, typeof(Packing_Game_Manager_Script)).GetComponent<Packing_Game_Manager_Script>();
        var sets = Colours("Set");
        packing.blackl = sets[0];
        packing.grenl = sets[1];
        packing.bluel = sets[2];
        Make("forcollestion", -3.4f, 0.95f, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 1);
        Make("b1", -7, 0.85f, typeof(MeshRenderer), typeof(BoxCollider), typeof(Packin_Scene_Script));
        for (int i = 2; i <= 4; i++) Make("b" + i, -5 - i, 3, typeof(MeshRenderer), typeof(BoxCollider), typeof(Packin_Scene_Script));
        for (int i = 1; i <= 4; i++) Hidden("b" + i + "_pos", -3.4f, 0.95f);
        Make("reply", 6, -1.74f, typeof(MeshRenderer), typeof(ScaleBtnEffect));
        // homebtn starts at (-7, -1.74), and Player sends Btns(1) only once it stands still at
        // (-3.39, -1.736827). Neither button has a collider, so Engine.Mouse would not click them.
        Make("homebtn", -7, -1.74f, typeof(MeshRenderer));
    }
}
