// The game's three scenes, built in code as the engine would load them from its scene files.
// World units; the chair starts at the origin facing +z.
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load after the old objects are cleared; every GameObject it
/// constructs joins the scene, and script fields are set here before Awake is sent.
/// </summary>
public static class Scenes
{
    public const string Main = "CorpseGarden";

    public static void Register()
    {
        Engine.Register(Main, BuildMain);
        // Each menu scene is one object holding an AudioSource and the menu script, whose cursor
        // and two clips come from MenuParts.
        Engine.Register("GameOver", () =>
        {
            GameOver menu = Menu("GameOver").AddComponent<GameOver>();
            (menu.cursor, menu.select, menu.clic) = MenuParts();
        });
        Engine.Register("TheEnd", () =>
        {
            TheEnd menu = Menu("TheEnd").AddComponent<TheEnd>();
            (menu.cursor, menu.select, menu.clic) = MenuParts();
        });
    }

    /// <summary>
    /// The parent is set before the local position, so x, y and z are offsets in the parent's
    /// frame; rotation stays identity and scale 1.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Scale 0.01 falls below Host's 0.5 threshold, so such objects are reported hidden until a
    /// script grows them.
    /// </summary>
    static Transform Hidden(Transform t)
    {
        t.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        return t;
    }

    /// <summary>
    /// White and fully transparent, so Host's status shows alpha 0.00 for these at load.
    /// </summary>
    static GameObject Transparent(GameObject go)
    {
        go.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
        return go;
    }

    /// <summary>
    /// Engine reports contacts only for pairs where at least one sphere is a trigger and the
    /// centres are closer than the two radii added.
    /// </summary>
    static SphereCollider Sphere(GameObject go, float radius, bool trigger)
    {
        var sphere = go.AddComponent<SphereCollider>();
        sphere.radius = radius;
        sphere.isTrigger = trigger;
        return sphere;
    }

    /// <summary>
    /// A radius-1 trigger at ground level, so the InteractionCollider (radius 0.5) touches a
    /// character once their centres come within 1.5.
    /// </summary>
    static GameObject Character(string name, float x, float z)
    {
        GameObject go = Make(name, null, x, 0, z);
        Sphere(go, 1, true);
        return go;
    }

    static void BuildMain()
    {
        // The chair is the root of the player's rig; its looping drive sound is set up but not
        // started here.
        GameObject hang = Make("Hang");
        var drive = hang.AddComponent<AudioSource>();
        drive.clip = new AudioClip("drive", 1);
        drive.loop = true;
        var hangAnimation = hang.AddComponent<Animation>();
        var controller = hang.AddComponent<ControllerSystem>();
        // Wheels sit 0.2 up, placed symmetrically across x and z around the chair's centre.
        Transform Wheel(string name, float x, float z) => Make("Wheel" + name, hang.transform, x, 0.2f, z).transform;
        controller.wheelRA = Wheel("RA", 0.3f, 0.25f);
        controller.wheelRB = Wheel("RB", 0.3f, -0.25f);
        controller.wheelLA = Wheel("LA", -0.3f, 0.25f);
        controller.wheelLB = Wheel("LB", -0.3f, -0.25f);
        controller.wheelRRA = Wheel("RRA", 0.2f, 0.45f);
        controller.wheelRRB = Wheel("RRB", 0.2f, -0.45f);
        controller.wheelRLA = Wheel("RLA", -0.2f, 0.45f);
        controller.wheelRLB = Wheel("RLB", -0.2f, -0.45f);
        // Neck 1 up, pivot 1.2 up, camera 0.1 above and ahead of the pivot, so the camera starts
        // at world (0, 1.3, 0.1).
        Transform neck = Make("HangNeck", hang.transform, 0, 1, 0).transform;
        GameObject pivot = Make("CameraPivot", hang.transform, 0, 1.2f, 0);
        var xRot = pivot.AddComponent<CameraXRot>();
        xRot.HangNeck = neck;
        xRot.Hang = hang.transform;
        GameObject camera = Make("Main Camera", pivot.transform, 0, 0.1f, 0.1f);
        // The tag lets Camera.main, and so Host's status, find this camera.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScript>().HangNeck = neck;
        camera.AddComponent<BlackScreen>().fadeOutTexture = new Texture2D();
        // Half a unit ahead of the chair and not a trigger; with the mirror at z 5.5, contact
        // starts once the chair, facing +z, passes z 3.5 (5.5 − 1.5 − 0.5).
        GameObject interaction = Make("InteractionCollider", hang.transform, 0, 0, 0.5f);
        Sphere(interaction, 0.5f, false);
        var interact = interaction.AddComponent<InteractionsScripts>();

        // The reflection starts 12 units ahead, turned 180 degrees to face the chair, with neck
        // objects at the same offsets as the real rig.
        GameObject fakeHang = Make("FakeHang", null, 0, 0, 12);
        fakeHang.transform.eulerAngles = new Vector3(0, 180, 0);
        fakeHang.AddComponent<FakeHangChairMove>().realHang = hang.transform;
        var fakeAnimation = fakeHang.AddComponent<Animation>();
        Transform fakeNeck = Make("FakeHangNeck", fakeHang.transform, 0, 1, 0).transform;
        GameObject fakeNeckX = Make("FakeNeckX", fakeHang.transform, 0, 1.2f, 0);
        var fakeNeckRot = fakeNeckX.AddComponent<FakeNeckRot>();
        fakeNeckRot.HangNeck = fakeNeck;
        fakeNeckRot.Hang = fakeHang.transform;
        GameObject fakeNeckY = Make("FakeNeckY", fakeNeckX.transform, 0, 0.1f, 0.1f);
        fakeNeckY.AddComponent<CameraScript>().HangNeck = fakeNeck;

        // Every character starts out of reach: the nearest, Brother and Mother, are about 3.2 from
        // the collider at (0, 0, 0.5).
        GameObject brother = Character("Brother", 2.5f, 2.5f);
        GameObject mother = Character("Mother", -2.5f, 2.5f);
        GameObject bestFriend = Character("BestFriend", -3.5f, 0);
        GameObject spiderQueen = Character("SpiderQueen", 3.7f, 0);
        GameObject maid = Character("Maid", -2.5f, -2.5f);
        GameObject monster = Character("Monster", 2.2f, -2.2f);
        GameObject mirror = Make("Mirror", null, 0, 0, 5.5f);
        mirror.tag = "Mirror";
        Sphere(mirror, 1, true);
        GameObject message = Transparent(Make("MirrorMessage", null, 0, 1.5f, 5.5f));

        // The exit and the InteractionCollider are both non-triggers, so Engine reports nothing
        // between them until a script makes the exit a trigger, which Host's status shows as
        // "open".
        GameObject exit = Make("Exit", null, 0, 0, -4.5f);
        var exitCollider = Sphere(exit, 1, false);
        var exitAnimation = exit.AddComponent<Animation>();
        var music = exit.AddComponent<AudioSource>();
        music.clip = new AudioClip("music", 120);
        music.loop = true;
        music.volume = 1;
        // Playing and looping from load, so the first report prints "sound: music".
        music.Play();
        // The white overlay hangs 0.3 in front of the camera, transparent and scaled down.
        GameObject fullWhite = Transparent(Make("FullWhite", camera.transform, 0, 0, 0.3f));
        Hidden(fullWhite.transform);

        // The sparkles sit 1.5 above Brother's spot; from (0, 3, 0) LookAt sees an offset of (2.5,
        // −1.5, 2.5), so the light turns to yaw 45 and pitch about 23 degrees downward.
        Transform sparkles = Make("Sparkles", null, 2.5f, 1.5f, 2.5f).transform;
        GameObject spotLight = Make("Spotlight", null, 0, 3, 0);
        spotLight.AddComponent<Light>().intensity = 0.3f;
        spotLight.AddComponent<LightOscillation>();
        spotLight.transform.LookAt(sparkles);

        GameObject dialogBox = Make("DialogBox", camera.transform, 0, -0.12f, 0.3f);
        dialogBox.AddComponent<Animation>();
        // Hidden and transparent; Host's status reports its alpha as the talk cursor.
        Transform dialogCursor = Hidden(Transparent(Make("DialogCursor", camera.transform, 0, 0, 0.3f)).transform);
        GameObject dialogsGO = Make("Dialogs");
        // Host prints this GUIText's changes as "text:" lines.
        dialogsGO.AddComponent<GUIText>();
        dialogsGO.AddComponent<AudioSource>();
        var dialogs = dialogsGO.AddComponent<Dialogs>();
        // Sits at the camera's origin; as a watched name, its moves are printed.
        dialogs.cursor = Make("ChoiceMarker", camera.transform).transform;
        // Animations are created on the characters here and handed to the Dialogs script under its
        // own field names.
        dialogs.baby = brother.AddComponent<Animation>();
        dialogs.mother = mother.AddComponent<Animation>();
        dialogs.bestFriend = bestFriend.AddComponent<Animation>();
        dialogs.spiderQueen = spiderQueen.transform;
        dialogs.maid = maid.AddComponent<Animation>();
        dialogs.monster = monster.AddComponent<Animation>();
        dialogs.fakehang = fakeAnimation;
        dialogs.Hang = hangAnimation;
        // Portraits wait hidden, 0.3 right of and 0.5 ahead of the camera.
        Transform Portrait(string name) => Hidden(Make(name, camera.transform, 0.3f, 0, 0.5f).transform);
        dialogs.Vbaby = Portrait("Vbaby");
        dialogs.Vmother = Portrait("Vmother");
        dialogs.VbestFriend = Portrait("VbestFriend");
        dialogs.VspiderQueen = Portrait("VspiderQueen");
        dialogs.Vmaid = Portrait("Vmaid");
        dialogs.Vmonster = Portrait("Vmonster");
        // Lengths are seconds of Time.time: a non-looping source counts as playing only that long,
        // so "next" lasts 10 frames at time scale 1.
        dialogs.cries = new AudioClip("cries", 2);
        dialogs.screams = new AudioClip("screams", 2);
        dialogs.YAAARR = new AudioClip("YAAARR", 1.5f);
        dialogs.next = new AudioClip("next", 0.2f);
        dialogs.flute = new AudioClip("flute", 4);
        // A spot 0.8 right, 1.5 up and 1.2 behind the chair, tilted 20 degrees down and turned 30
        // to the left; CamMainPosition below is the chair's own origin.
        GameObject camDialPosition = Make("CamDialPosition", hang.transform, 0.8f, 1.5f, -1.2f);
        camDialPosition.transform.localRotation = Quaternion.Euler(20, -30, 0);

        interact.CameraXRotGO = pivot;
        interact.CamScriptGO = camera;
        interact.fakeHangNeckX = fakeNeckX;
        interact.fakeHangNeckY = fakeNeckY;
        interact.ControlSys = hang;
        interact.DialogsGO = dialogsGO;
        interact.dialogCursor = dialogCursor;
        interact.dialogBox = dialogBox.transform;
        interact.camDialPosition = camDialPosition.transform;
        interact.camMainPosition = Make("CamMainPosition", hang.transform).transform;
        interact.sparkles = sparkles;
        interact.spotLight = spotLight.transform;
        interact.message = message;
        interact.exitCollider = exitCollider;
        interact.exit = exitAnimation;
        interact.fullWhite = fullWhite.transform;
        interact.music = music;
        // Handed over without a source; nothing plays it here.
        interact.exitMusic = new AudioClip("exit music", 6);
    }

    static GameObject Menu(string name)
    {
        GameObject menu = Make(name);
        menu.AddComponent<AudioSource>();
        return menu;
    }

    // The cursor starts hidden at x = 2, where the menus put it off the buttons.
    static (Transform, AudioClip, AudioClip) MenuParts() =>
        (Make("MenuCursor", null, 2, 0, 0).transform, new AudioClip("select", 0.3f), new AudioClip("click", 0.5f));
}
