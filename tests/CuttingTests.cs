/*
 * Plays the cutting scene, SweingScene, through the Play and Player helpers, and checks positions,
 * enabled buttons, shown objects and the captured log. Each test starts the scene afresh, so no
 * level or log text carries over from one test to the next.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class CuttingTests
{
    [Fact]
    public void TwoRoundsOfChalkAndCutterThenNextGoesToTheSewingStep()
    {
        Play.Start("SweingScene", 2);
        Player.CutRound();
        Player.WaitFor("the trimmed piece", () => Play.Shown("TrimmedPiece"));
        Player.WaitFor("the second round", () => Player.Enabled<tk2dButton>("ChockBtn"));
        // After one round, Patch_2 must exist and Patch_0 must be gone. NextBtn still waits at y
        // -6 until the second round brings it up to -2.5.
        Assert.True(GameObject.Find("Patch_2") != null && GameObject.Find("Patch_0") == null);
        Assert.True(Player.In("NextBtn", 0, -6));
        Player.CutRound();
        Player.WaitFor("Next", () => Player.In("NextBtn", 0, -2.5f));
        Player.Click("NextBtn");
        Play.Loaded("BlackPatchCut", "AppLovin: interstitial requested", "event 4_BlackPatchCut");
    }

    [Fact]
    public void TheChalkButtonWorksOnlyOnceItHasSlidIn()
    {
        Play.Start("SweingScene");
        Engine.Run(3);
        // A click three seconds in comes before the button is enabled, so ChockObj must stay
        // still. Once the button is enabled and at (3.8, 1), the same click sets it moving.
        Player.Click("ChockBtn");
        Assert.True(Player.Still("ChockObj"));
        Player.WaitFor("the chalk button", () => Player.Enabled<tk2dButton>("ChockBtn"));
        Assert.True(Player.In("ChockBtn", 3.8f, 1));
        Player.Click("ChockBtn");
        Assert.False(Player.Still("ChockObj"));
    }

    [Fact]
    public void TheChalkFollowsThePathOnceShowingEachMarkOnceThenTheCutterComesOn()
    {
        Play.Start("SweingScene");
        Player.Chalk();
        Engine.Run(9);
        // Nine seconds after chalking, every mark is visible with its collider off, and ShowBTNS
        // has not been logged yet. Ten more seconds must log it exactly once and move control from
        // the chalk button to the cutter button.
        foreach (Transform mark in GameObject.Find("CutterObjsParent").transform)
            Assert.True(mark.GetComponent<MeshRenderer>().enabled && !mark.GetComponent<BoxCollider>().enabled);
        Assert.DoesNotContain("ShowBTNS", Play.Text);
        Engine.Run(10);
        Assert.Single(Regex.Matches(Play.Text, "ShowBTNS"));
        Assert.True(Player.Enabled<tk2dButton>("CutterBtn") && !Player.Enabled<tk2dButton>("ChockBtn"));
        Assert.True(Player.In("ChockObj", 9, 2));
        Assert.True(Player.In("CutterBtn", 3.61f, -1));
    }
}
