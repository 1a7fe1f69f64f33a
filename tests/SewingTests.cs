/*
 * Plays the sewing scene, BlackPatchCut: threading, two turns of the wheel GolChakr, and Next into
 * joining. It then checks how the wheel answers holds of different lengths and a second load of
 * the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SewingTests
{
    [Fact]
    public void ThreadThenTheWheelTwiceThenNextGoesToTheJoiningStep()
    {
        Play.Start("BlackPatchCut", 2);
        Engine.Frame();
        Assert.True(GameObject.Find("Pointer (1)") != null && GameObject.Find("Pointer (2)") == null);
        Player.Thread();
        // Threading removes Pointer (1), shows MachineNalki and Pointer, moves the stand and the
        // trimmed piece into place, and must log the animation line exactly once.
        Assert.True(GameObject.Find("Pointer (1)") == null && Play.Shown("MachineNalki") && Play.Shown("Pointer"));
        Assert.True(Player.In("NalikiStand", -7.3f, -0.3f) && Player.In("TrimmedPiece", -2.64f, 0.3f));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Play.Text, "#### Play Animation HERE"));
        Player.Wheel();
        Player.WaitFor("the wheel's reset", () => Player.Enabled<BoxCollider>("GolChakr"));
        Assert.True(GameObject.Find("Piece_2") != null && GameObject.Find("Piece_0") == null);
        Assert.True(Player.In("NextBtn", 3.8f, -6));
        Player.Wheel();
        Player.WaitFor("Next", () => Player.In("NextBtn", 3.8f, -2));
        Player.Click("NextBtn");
        Play.Loaded("Joining_Scene", "event 5_Joining_Scene");
    }

    [Fact]
    public void AnEarlyReleaseOnlyPausesThePinsAndALateOneHandsOverUntilTheReset()
    {
        Play.Start("BlackPatchCut");
        Player.Thread();
        // A hold of 5 leaves the pin still and the wheel clickable, with nothing logged. A hold of
        // 24 disables the wheel's collider and logs the handover, and the collider returns within
        // 2.1 more seconds.
        Player.Hold("GolChakr", 5);
        var pin = GameObject.Find("Pin").transform.position;
        Engine.Run(3);
        Assert.Equal(pin, GameObject.Find("Pin").transform.position);
        Assert.True(Player.Enabled<BoxCollider>("GolChakr"));
        Assert.DoesNotContain("Sweing Class _Clled", Play.Text);
        Player.Hold("GolChakr", 24);
        Assert.False(Player.Enabled<BoxCollider>("GolChakr"));
        Assert.Contains("Sweing Class _Clled", Play.Text);
        Engine.Run(2.1f);
        Assert.True(Player.Enabled<BoxCollider>("GolChakr"));
    }

    [Fact]
    public void TheSewingStepStillCompletesWhenItsSceneLoadsASecondTime()
    {
        Play.Start("BlackPatchCut");
        Player.Sew();
        // Loading the scene again while already in it must not stop the step from finishing: the
        // second Sew must still reach Joining_Scene.
        SceneManager.LoadScene("BlackPatchCut");
        Engine.Frame();
        Player.Sew();
        Assert.Equal("Joining_Scene", Engine.Scene);
    }
}
