using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
    [Fact]
    public void MainMenuLoadsAfterThreeSecondsAndNotBefore()
    {
        Engine.Scenes["Splash"] = () => new GameObject("SplashManager").AddComponent<Splash_Script>();
        Engine.Scenes["MainManue"] = () => { };
        Engine.Begin("Splash");
        Engine.Run(2.95f);
        Assert.Equal("Splash", Engine.Scene);
        Engine.Run(0.1f);
        Assert.Equal("MainManue", Engine.Scene);
    }
}
