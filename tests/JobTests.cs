/*
 * Drives the game one test at a time through the Session helpers, each scripting a player's keys,
 * mouse moves, clicks and waits and then checking transforms, animations, texts, sounds and loaded
 * levels. Each test starts from a fresh host, so the timings it asserts add up from that start.
 * Talks that open later are reached by replaying the winning steps of the earlier ones, so a
 * change to dialog order or timing shifts many tests at once.
 */
using System;
using UnityEngine;
using Xunit;

// One test for each job in the list, in its order.
public class JobTests : Session
{
    /// <summary>
    /// The four wheels on each side; turning makes the two sides spin differently, so each group is
    /// checked as one.
    /// </summary>
    static readonly string[] LeftWheels = { "WheelLA", "WheelLB", "WheelRLA", "WheelRLB" };
    static readonly string[] RightWheels = { "WheelRA", "WheelRB", "WheelRRA", "WheelRRB" };

    [Fact]
    public void Start_LocksTheCursorAndFadesTheBlackOverlayOutInAboutThreeSeconds()
    {
        Assert.True(Screen.lockCursor);
        // One second into the fade the overlay alpha is 0.7; it is still above zero at 3.2 s and
        // exactly zero by 3.4 s.
        Play("wait 1");
        Assert.True(Screen.lockCursor);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.7, Black, 0.01);
        Play("wait 2.2");
        Assert.True(Black > 0);
        Play("wait 0.2");
        Assert.Equal(0f, Black);
    }

    [Fact]
    public void Drive_MovesAlongItsOwnForwardTurnsSpinsTheWheelsAndPlaysTheDriveSound()
    {
        // Driving runs at one unit a second and the wheels at 180 degrees a second: 0.3 s forward
        // gives z 0.3 and a 54 degree spin.
        Play("hold w 0.3");
        At(0, 0, 0.3f, Find("Hang").position);
        foreach (string wheel in LeftWheels)
            Assert.Equal(54, Spin(wheel), 0.1);
        // Turning runs at 35 degrees a second, so 0.3 s left gives yaw -10.5. In that time the
        // left wheels turn back 54 degrees to 0 and the right ones go on to 108; turning right
        // undoes it.
        Play("hold a 0.3");
        Assert.Equal(-10.5, Signed(Find("Hang").eulerAngles.y), 0.1);
        foreach (string wheel in LeftWheels)
            Assert.Equal(0, Spin(wheel), 0.1);
        foreach (string wheel in RightWheels)
            Assert.Equal(108, Spin(wheel), 0.1);
        Play("hold d 0.3");
        foreach (string wheel in LeftWheels)
            Assert.Equal(54, Spin(wheel), 0.1);
        foreach (string wheel in RightWheels)
            Assert.Equal(54, Spin(wheel), 0.1);
        // The earlier 0.3 s of d brought the yaw back to 0, so 0.7 s more gives 35 × 0.7 = 24.5
        // degrees.
        Play("hold d 0.7");
        Assert.Equal(24.5, Find("Hang").eulerAngles.y, 0.1);
        Play("hold up 1");
        // One second of up along heading 24.5 degrees moves the chair by (sin, 0, cos) of it from
        // its earlier z of 0.3.
        double heading = 24.5 * Math.PI / 180;
        At((float)Math.Sin(heading), 0, 0.3f + (float)Math.Cos(heading), Find("Hang").position);
        // The drive sound starts once and stops once after the keys are released; starting to move
        // again plays it a second time.
        Play("wait 0.1");
        Assert.Equal(1, Count("sound: drive"));
        Assert.Equal(1, Count("sound stops: drive"));
        Assert.False(Get<AudioSource>("Hang").isPlaying);
        Play("hold s 0.1");
        Assert.Equal(2, Count("sound: drive"));
    }

    [Fact]
    public void LookAround_TurnsAndPitchesTheViewAndTheNeckFollows()
    {
        Transform neck = Find("HangNeck");
        Vector3 before = neck.eulerAngles;
        // Looking turns the view at 70 degrees a second per unit of input, so half a second gives
        // 35 degrees. The neck's y follows the yaw and its z follows the pitch.
        Play("look 1 0 0.5");
        Assert.Equal(35, Signed(View.eulerAngles.y), 0.1);
        Assert.Equal(35, Signed(neck.eulerAngles.y - before.y), 0.1);
        Play("look 0 1 0.5");
        Assert.Equal(-35, Signed(View.eulerAngles.x), 0.1);
        Assert.Equal(-35, Signed(neck.eulerAngles.z - before.z), 0.1);
        // The look angle adds to the chair's turn: 35 degrees of look plus 35 from one second of d
        // gives 70.
        Play("hold d 1");
        Assert.Equal(70, Signed(View.eulerAngles.y), 0.1);
    }

    [Fact]
    public void Reflection_KeepsXMirrorsZAndYawAndItsNeckTurnsAgainstTheMouse()
    {
        Play("hold d 1", "hold w 1");
        Transform chair = Find("Hang"), fake = Find("FakeHang");
        // The reflection mirrors z about 6, so a chair at z equals 12 - z for the reflection,
        // while x stays the same.
        At(chair.position.x, 0, 12 - chair.position.z, fake.position);
        // After one second of d the chair's yaw is 35, so the mirrored yaw is 180 - 35 = 145.
        Assert.Equal(145, fake.eulerAngles.y, 0.1);
        float neck = Find("FakeHangNeck").eulerAngles.y;
        Play("look 1 0 0.5");
        Assert.Equal(-35, Signed(Find("FakeHangNeck").eulerAngles.y - neck), 0.1);
    }

    [Fact]
    public void Light_SwingsBetweenPointThreeAndPointSix()
    {
        var light = Get<Light>("Spotlight");
        float low = 1, high = 0;
        // 350 samples 0.02 s apart cover 7 seconds of the light's swing.
        for (int frame = 0; frame < 350; frame++)
        {
            Play("wait 0.02");
            low = Math.Min(low, light.intensity);
            high = Math.Max(high, light.intensity);
        }
        Assert.Equal(0.3, low, 0.01);
        Assert.Equal(0.6, high, 0.01);
    }

    [Fact]
    public void Meet_TheMirrorOnlyShowsItsMessageAndAClickInACharacterOpensATalkASecondLater()
    {
        // At the mirror, the message fades in but a click opens no talk. Backing away fades the
        // message out again.
        Play("hold w 4", "wait 1", "click", "wait 1.1");
        Assert.True(Alpha("MirrorMessage") > 0.2f);
        Assert.Equal(0, Talking);
        Play("hold s 4");
        Assert.True(Alpha("MirrorMessage") <= 0);
        // Near the brother, the dialog cursor shows at full scale, fades in over a second, and
        // fades out when the chair backs off 1.5 s.
        DriveToBrother();
        Assert.Equal(1f, Find("DialogCursor").localScale.x);
        Play("wait 1");
        Assert.True(Alpha("DialogCursor") >= 1);
        Play("hold s 1.5");
        Assert.True(Alpha("DialogCursor") <= 0);
        // Clicking takes control from the player, starts the dialog box animation, darkens the
        // overlay past 0.9 and moves the camera to the dialog position.
        Play("hold w 1.5", "click");
        Vector3 chair = Find("Hang").position;
        Assert.False(Get<ControllerSystem>("Hang").playerControl);
        Assert.Equal("DialogBoxIn", Get<Animation>("DialogBox").playing);
        Assert.True(Black > 0.9f);
        At(Find("CamDialPosition").position, View.position);
        // While the talk opens the chair stays still even with w held, and the speaker is set only
        // once about 1.1 s have passed.
        Play("hold w 0.9");
        At(chair, Find("Hang").position);
        Assert.Equal(0, Talking);
        Play("wait 0.2");
        Assert.Equal(1, Talking);
        Assert.Equal("Hello little brother...", Text);
    }

    [Fact]
    public void Converse_StepsShowTheirTextPortraitsAnimationsAndSoundsAndEveryTalkCanBeWon()
    {
        DriveToBrother();
        Talk("k");
        Assert.Equal("gnnnnNNNNNnn...", Text);
        Assert.Equal(1f, Find("Vbaby").localScale.x);
        Steps("k");
        Assert.StartsWith("- I wish I could have saved you", Text);
        // Mouse y 95 is the middle row; the marker snaps there at local (0.24, -0.118, 0.3).
        Play("mouse 500 95");
        At(0.24f, -0.118f, 0.3f, Find("ChoiceMarker").localPosition);
        Steps("r1");
        Assert.Equal("GNAAAAAAAAAAAAAAAAAA!!!", Text);
        Assert.Equal("Baby_Gnaaaaaa", Get<Animation>("Brother").playing);
        // The top row's answer leads back to the same choice, so the talk can still be won
        // afterwards.
        Steps("k");
        Play("wait 0.1");
        Assert.StartsWith("- I wish I could have saved you", Text);
        Steps("r3 k k k k k k k");
        Assert.Equal(1, Interact.HowManyWin);
        // Each later talk is won in turn. The sixth needs a drive to the mirror first. The fifth
        // needs a longer wait after its click, until the dialog audio stops, before its steps
        // start.
        for (int talk = 1; talk < 7; talk++)
        {
            if (talk == 6)
                BrotherToMirror();
            if (talk == 5)
            {
                Play("wait 0.1", "click", "wait 3");
                Assert.False(Get<AudioSource>("Dialogs").isPlaying);
                Steps(WinningTalks[talk]);
            }
            else
                Talk(WinningTalks[talk]);
            Assert.Equal(talk + 1, Interact.HowManyWin);
        }
        // Across all seven talks, each of these sounds plays at least once and the reflection's
        // down animation plays exactly once.
        foreach (string sound in new[] { "next", "cries", "YAAARR", "flute" })
            Assert.True(Count("sound: " + sound) > 0, sound);
        Assert.Equal(1, Count("FakeHang plays FakeHang_Down"));
    }

    [Fact]
    public void EndATalk_AWinGivesControlBackRestoresTheCameraAndMovesTheSparklesOn()
    {
        DriveToBrother();
        Vector3 eye = View.position;
        Talk(WinningTalks[0]);
        // Once a talk is won its text clears, and a tenth of a second later the camera is back
        // where it was before the talk.
        Assert.Equal("", Text);
        Assert.Equal(1, Interact.HowManyWin);
        Play("wait 0.1");
        At(eye, View.position);
        Assert.Equal("DialogBoxOut", Get<Animation>("DialogBox").playing);
        // A win moves the sparkles to (-2.5, 1.8, 2.5). The spotlight's forward, scaled by its
        // distance to them, equals the offset from light to sparkles, so it points straight at
        // them.
        At(-2.5f, 1.8f, 2.5f, Find("Sparkles").position);
        Transform spot = Find("Spotlight");
        Vector3 sparkles = Find("Sparkles").position, aim = sparkles - spot.position;
        At(aim, spot.rotation * Vector3.forward * Vector3.Distance(sparkles, spot.position));
        Vector3 chair = Find("Hang").position;
        Play("hold w 0.5");
        Assert.NotEqual(chair.z, Find("Hang").position.z);
    }

    [Fact]
    public void Lose_TheSpiderQueenFadesToBlackAndLoadsGameOverThreeSecondsLater()
    {
        Win(3);
        // The fourth talk's winning steps with the second choice taken on the top row instead of
        // the middle one lead to a loss.
        Talk("k k k r1 k k r1 k k k");
        Assert.Equal("", Text);
        Assert.Equal(0, Talking);
        // After a loss, the overlay is between 0.5 and 0.65 dark at 2.9 s and GameOver has loaded
        // by 3.1 s.
        Play("wait 2.9");
        Assert.Equal(Scenes.Main, Engine.level);
        Assert.InRange(Black, 0.5f, 0.65f);
        Play("wait 0.2");
        Assert.Equal("GameOver", Engine.level);
    }

    [Fact]
    public void Finale_TheReflectionsWinOpensTheExitAndTheEndSceneLoadsWhenTheExitMusicEnds()
    {
        // After six wins a click near the brother opens no talk; the seventh talk is at the
        // mirror.
        Win(6);
        Play("wait 0.1", "click", "wait 1.1");
        Assert.Equal(0, Talking);
        BrotherToMirror();
        Assert.Equal(1f, Find("DialogCursor").localScale.x);
        // Taking the bottom row here instead of the top one shows a different line, yet the same
        // closing steps still give the seventh win.
        Talk("k k k k r2 k k k r3");
        Assert.Equal("No... I'm lying to myself, i can feel it...", Text);
        Steps("k k k k k k k k r2 k");
        Assert.Equal(7, Interact.HowManyWin);
        Play("wait 1");
        Assert.True(Interact.exitCollider.isTrigger);
        Assert.InRange(Interact.music.volume, 0.4f, 0.6f);
        // A 7-second exit clip is set so the timing that follows can be traced.
        Interact.exitMusic = new AudioClip("exit music", 7);
        // Backing for 7.4 s has not started the exit animation; by 7.7 s it plays and the music
        // has switched to the exit clip.
        Play("hold s 7.4");
        Assert.Null(Get<Animation>("Exit").playing);
        Play("hold s 0.3");
        Assert.Equal("default", Get<Animation>("Exit").playing);
        Assert.Equal("exit music", Interact.music.clip.name);
        // From the exit animation, white fades in between 0.5 s and 6 s, and TheEnd loads by 7 s,
        // when the 7-second clip has ended.
        Play("wait 0.5");
        Assert.Equal(0f, Alpha("FullWhite"));
        Play("wait 4");
        Assert.InRange(Alpha("FullWhite"), 0.5f, 0.95f);
        Play("wait 1.5");
        Assert.True(Alpha("FullWhite") >= 1);
        Assert.Equal(Scenes.Main, Engine.level);
        Play("wait 1");
        Assert.Equal("TheEnd", Engine.level);
    }

    [Fact]
    public void GameOverMenu_HoverSelectsOnceRetryReloadsAndExitQuitsASecondLater()
    {
        Engine.Load("GameOver");
        // Hovering at (350, 300) puts the cursor on the retry button and plays the select sound
        // only once over half a second.
        Play("mouse 350 300", "wait 0.5");
        At(-0.1f, 1.05f, 0.7f, Find("MenuCursor").position);
        Assert.Equal(1, Count("sound: select"));
        Assert.False(Get<AudioSource>("GameOver").isPlaying);
        // The click acts only after about a second: the level is unchanged at 0.9 s and the main
        // scene is loaded by 1.1 s.
        Play("click", "wait 0.9");
        Assert.Equal("GameOver", Engine.level);
        Play("wait 0.2");
        Assert.Equal(Scenes.Main, Engine.level);
        Engine.Load("GameOver");
        // At (350, 200) the cursor moves to the exit button, and quitting waits the same second as
        // retrying.
        Play("mouse 350 200", "wait 0.1");
        At(-0.15f, 0.7f, 0.7f, Find("MenuCursor").position);
        Play("click", "wait 0.9");
        Assert.False(Engine.quit);
        Play("wait 0.2");
        Assert.True(Engine.quit);
        Assert.Equal(1, Count("quit"));
    }

    [Fact]
    public void EndMenu_UnlocksTheCursorOnArrivalAndHasItsOwnTwoButtons()
    {
        Screen.lockCursor = true;
        Engine.Load("TheEnd");
        Assert.False(Screen.lockCursor);
        // The right-hand button at (840, 60) quits and the left one at (80, 60) reloads the main
        // scene. Leaving a button and hovering another moves the cursor there.
        Play("mouse 840 60", "wait 0.5");
        At(1.3f, 0.2f, 0, Find("MenuCursor").position);
        Assert.Equal(1, Count("sound: select"));
        Play("mouse 500 500", "mouse 80 60", "wait 0.1");
        At(-1.1f, 0.2f, 0, Find("MenuCursor").position);
        Play("click", "wait 1.1");
        Assert.Equal(Scenes.Main, Engine.level);
        Engine.Load("TheEnd");
        Play("mouse 840 60", "click", "wait 1.1");
        Assert.True(Engine.quit);
    }
}
