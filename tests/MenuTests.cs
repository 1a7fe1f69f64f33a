/*
 * Checks the start of the game: the splash timing, the music that outlives scene loads, the main
 * menu's slide-in and Play button, and the choice of level that leads into cutting.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void BothSplashScriptsLoadTheMainMenuAfterThreeSecondsAndNotBefore()
    {
        // Runs the same timing check on the Splash scene and on a bare object carrying
        // SplahScript. At 2.95 seconds the splash must not have moved on, and at 3.05 seconds
        // MainManue must be loaded.
        foreach (Action start in new Action[] { () => Play.Start("Splash"), () => Play.Start(() => Scenes.Make("Splash", 0, 0, typeof(SplahScript))) })
        {
            start();
            Engine.Run(2.95f);
            Assert.NotEqual("MainManue", Engine.Scene);
            Engine.Run(0.1f);
            Assert.Equal("MainManue", Engine.Scene);
        }
    }

    [Fact]
    public void TheFirstMusicLivesOnThroughASceneLoadAndALaterCopyDestroysItself()
    {
        Play.Start("Splash");
        var first = GameObject.Find("Music");
        Engine.Run(3.1f);
        Assert.Equal("MainManue", Engine.Scene);
        Assert.True(first != null && first.GetComponent<AudioSource>().isPlaying);
        Assert.Same(first.GetComponent<BgSoundController>(), BgSoundController.Instance);
        // Once the first Music is deactivated, no object of that name can be found. This shows
        // that the copy brought by the menu scene has already destroyed itself.
        first.SetActive(false);
        Assert.Null(GameObject.Find("Music"));
    }

    [Fact]
    public void TheMenuSlidesInAndPlayGoesToLevelSelectionWithAnAdAndAnEvent()
    {
        Play.Start("MainManue");
        Player.WaitFor("Play", () => Player.In("Play", -0.72f, -1.97f));
        Assert.True(Player.In("Character", 2.3f, -0.6f) && Player.In("title", -1.4f, 1.1f));
        Player.Click("Play");
        Play.Loaded("LevelSelection", "AdMob: interstitial requested", "event 2_LevelSelection");
    }

    [Fact]
    public void PickingABallSetsTheLevelAndGoesToTheCuttingStep()
    {
        Play.Start("LevelSelection", 0);
        Player.WaitFor("the balls", () => Player.In("Ball_3", 2, -1.97f));
        Assert.True(Player.At("LevelHeading", 0, 1.22f) && Player.At("Ball_1", -2, -1.97f) && Player.At("Ball_2", 0, -1.97f));
        // SelectedBall with 3 must store 3 as the level before the cutting scene loads, and must
        // request a skippable ad.
        Player.Send("LevelManager", "SelectedBall", 3);
        Assert.Equal(3, LevelHandler.selectedLevel);
        Play.Loaded("SweingScene", "Unity Ads: skippable ad requested", "event 3_SweingScene");
    }
}
