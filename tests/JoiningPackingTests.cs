/*
 * Covers the joining and packing scenes. At level 2 the claw brings the balls one after another
 * and packing fills the slots in turn; levels 0, 1 and 3 show no colour, Black or Blue; the
 * packing scene's buttons lead back to the menus.
 */
using UnityEngine;
using Xunit;

public class JoiningPackingTests
{
    [Fact]
    public void TheClawBringsTheBallsInTurnThenNextGoesToPacking()
    {
        Play.Start("Joining_Scene", 2);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("GreenBall"));
        foreach (var slot in new[] { "boll_pos", "boll2_pos", "boll3_pos" })
        {
            // Each slot must still be hidden when its turn comes and must be shown afterwards,
            // which proves the slots appear in order.
            Assert.False(Play.Shown(slot));
            Player.WaitFor(slot, () => Play.Shown(slot));
        }
        Player.WaitFor("Next", () => Player.In("nxtbtn", -2.26766f, 0.623764f));
        Player.Click("nxtbtn");
        Play.Loaded("packing_scene", "event 6_PackingScene");
    }

    [Theory]
    [InlineData(0, null)]
    [InlineData(1, "Black")]
    [InlineData(3, "Blue")]
    public void EachLevelShowsItsColourAndAnotherShowsNoneAndStaysStill(int level, string colour)
    {
        Play.Start("Joining_Scene", level);
        Engine.Run(1);
        foreach (var each in new[] { "Black", "Green", "Blue" })
            Assert.Equal(each == colour, GameObject.Find(each + "Ball") != null);
        // If the claw, and later b1, has moved from its start, the level's animation ran. At level
        // 0, with no colour, both must stay still.
        Assert.Equal(colour != null, GameObject.Find("claw_items").transform.position.y < 3);
        Play.Start("packing_scene", level);
        Engine.Run(1);
        foreach (var each in new[] { "Black", "Green", "Blue" })
            Assert.Equal(each == colour, GameObject.Find(each + "Set") != null);
        Assert.Equal(colour != null, GameObject.Find("b1").transform.position.x > -7);
    }

    [Fact]
    public void TheBallsArePackedInTurnThenHomeGoesToTheMainMenu()
    {
        Play.Start("packing_scene", 2);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("GreenSet"));
        for (int i = 1; i <= 4; i++)
        {
            string ball = "b" + i;
            Assert.False(Play.Shown(ball + "_pos"));
            Player.WaitFor(ball, () => Play.Shown(ball + "_pos"));
            // Once a slot shows, its loose ball is hidden, so each ball moves into its slot and is
            // never shown twice.
            Assert.False(Play.Shown(ball));
        }
        Player.WaitFor("home", () => Player.In("homebtn", -3.39f, -1.736827f));
        Assert.True(Player.In("b1_pos", 0.0708f, -2.15f) && Player.In("b4_pos", 0.0708f, -0.43f) && Player.At("reply", 2.492123f, -1.736827f));
        Assert.Contains("btns calling", Play.Text);
        // Btns chooses by number: 1 loads MainManue with an interstitial and an event, and 2, in
        // the next test, loads LevelSelection.
        Player.Send("PackingManager", "Btns", 1);
        Play.Loaded("MainManue", "AppLovin: interstitial requested", "event 1_LevelSelection");
    }

    [Fact]
    public void ReplyGoesToLevelSelection()
    {
        Play.Start("packing_scene");
        Player.Send("PackingManager", "Btns", 2);
        Play.Loaded("LevelSelection", "event 2_LevelSelection");
    }
}
