/*
 * Checks rules that the job tests do not reach. These are choice clicks and keys that must do
 * nothing, reversed steering when backing, the clamping of the look angles, and a talk ending that
 * is not a win.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, where a slip would not show in the job's own test.
public class RuleTests : Session
{
    [Fact]
    public void ChoiceRows_MiddleAddsTenBottomAddsTwentyAndAKeyOrAClickOffTheRowsChangesNothing()
    {
        Win(1);
        Talk("k k");
        string choice = Text;
        Assert.StartsWith("- Not so well... Can we talk?", choice);
        // A click at x 100 and one at y 70, between the rows, miss every row. A key press during a
        // choice changes nothing either, and the marker stays at the origin.
        Play("mouse 100 95", "click", "mouse 500 70", "click", "key space", "wait 0.1");
        Assert.Equal(choice, Text);
        At(0, 0, 0, Find("ChoiceMarker").localPosition);
        Steps("r2");
        Assert.Equal("How rude of you my son, don't say such things, be a good boy", Text);
        Steps("k r3");
        Assert.Equal("I saw you kill him, before hanging yourself in his bedroom", Text);
    }

    [Fact]
    public void Steering_IsReversedWhileBackingAndTheWheelsSpinBackwards()
    {
        // Backing with d turns at -35 degrees a second, the opposite of forward, so 0.3 s gives
        // -10.5. The wheels spin back 54 degrees.
        Play("hold s+d 0.3");
        Assert.Equal(-10.5, Signed(Find("Hang").eulerAngles.y), 0.1);
        Assert.Equal(-54, Spin("WheelLA"), 0.1);
        Assert.Equal(-54, Spin("WheelRA"), 0.1);
        // 0.6 s backing left turns by +21 degrees, from -10.5 to 10.5, and the 0.9 s of backing
        // takes z below -0.8.
        Play("hold down+left 0.6");
        Assert.Equal(10.5, Signed(Find("Hang").eulerAngles.y), 0.1);
        Assert.True(Find("Hang").position.z < -0.8f);
    }

    [Fact]
    public void Look_IsClampedToFiftyDegreesOfYawAndFiftyFiveOfPitch()
    {
        Vector3 neck = Find("HangNeck").eulerAngles;
        // Two seconds of input would give 140 degrees, but yaw stops at 50 and pitch at -55. The
        // neck is clamped the same way.
        Play("look 1 1 2");
        Assert.Equal(50, Signed(View.eulerAngles.y), 0.1);
        Assert.Equal(-55, Signed(View.eulerAngles.x), 0.1);
        Play("look -1 -1 4");
        Assert.Equal(-50, Signed(View.eulerAngles.y), 0.1);
        Assert.Equal(55, Signed(View.eulerAngles.x), 0.1);
        Assert.Equal(-50, Signed(Find("HangNeck").eulerAngles.y - neck.y), 0.1);
        Assert.Equal(55, Signed(Find("HangNeck").eulerAngles.z - neck.z), 0.1);
    }

    [Fact]
    public void ANonWinningEnding_GivesControlBackWithoutAWin()
    {
        Win(4);
        Play("wait 0.1");
        Vector3 sparkles = Find("Sparkles").position;
        // The fifth talk with the middle row instead of the top at its second choice ends without
        // a win. Control returns, the sparkles stay put, and the screams sound plays once.
        Talk("k k k k k r2 k k k r2");
        Assert.Equal("MY NECK!! MY NECK IS BROKEN!!", Text);
        Steps("k");
        Assert.Equal("", Text);
        Assert.Equal(0, Talking);
        Play("wait 0.1");
        Assert.True(Get<ControllerSystem>("Hang").playerControl);
        Assert.Equal("DialogBoxOut", Get<Animation>("DialogBox").playing);
        Assert.Equal(4, Interact.HowManyWin);
        At(sparkles, Find("Sparkles").position);
        Assert.Equal(1, Count("sound: screams"));
    }
}
