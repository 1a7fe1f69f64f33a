/*
 * Checks small behaviour components, each on a scene built just for its test: a dragged part that
 * is either placed or snaps back, the swinging and turning effects, a blinking sprite, the
 * scrolling background, the Moveto helper and the bounce at the end of a scene. Most tests step
 * the engine frame by frame and read positions, scales, angles, colours or the captured log. Each
 * expectation is therefore tied to elapsed engine time, not to a single frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests
{
    /// <summary>
    /// Builds part1 at (1, 1) next to three sprites, of which only BikeBaseIndicator starts opaque.
    /// It runs one frame, presses part1 and runs another, so the drag is under way before the
    /// caller moves the pointer.
    /// </summary>
    static GameObject Part1()
    {
        Play.Start(() =>
        {
            Scenes.Make("part1", 1, 1, typeof(tk2dSprite), typeof(dg));
            foreach (var name in new[] { "partsample1", "BikeBaseIndicator", "BikeHandleIndicator" })
                Scenes.Make(name, 3, 3, typeof(tk2dSprite)).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, name == "BikeBaseIndicator" ? 1 : 0);
        });
        Engine.Frame();
        var part = GameObject.Find("part1");
        Engine.Press(part);
        Engine.Frame();
        return part;
    }

    static float Alpha(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().color.a; }

    [Fact]
    public void Part1DroppedInsideItsZoneIsPlaced()
    {
        // A drop at (0.2, -0.35) falls inside the zone. part1 is removed, partsample1 and
        // BikeHandleIndicator turn opaque, and BikeBaseIndicator goes transparent.
        Part1();
        Engine.Point(new Vector3(0.2f, -0.35f, 0));
        Engine.Frame();
        Engine.Release();
        Engine.Frame();
        Assert.Null(GameObject.Find("part1"));
        Assert.Equal(new[] { 1f, 0f, 1f }, new[] { Alpha("partsample1"), Alpha("BikeBaseIndicator"), Alpha("BikeHandleIndicator") });
    }

    [Fact]
    public void ADraggedObjectFollowsThePointerAtZMinusOneAndSnapsBackOnRelease()
    {
        var part = Part1();
        Engine.Point(new Vector3(0.6f, -0.35f, 0));
        Engine.Frame();
        // While dragged, the part takes the pointer's x and y with z forced to -1. Released at
        // (0.6, -0.35), outside the zone, it returns to (1, 1, 0) and partsample1 stays
        // transparent.
        Assert.Equal(new Vector3(0.6f, -0.35f, -1), part.transform.position);
        Engine.Release();
        Engine.Frame();
        Assert.Equal(new Vector3(1, 1, 0), part.transform.position);
        Assert.Equal(0f, Alpha("partsample1"));
    }

    /// <summary>
    /// Each row gives the effect component, the value to watch, the lowest and highest values
    /// expected, and the slack allowed around each. Rotation and the scale effects get wider slack
    /// than the others.
    /// </summary>
    [Theory]
    [InlineData(typeof(ArrowEffect), "scale x", 0.98f, 1f, 0.001f)]
    [InlineData(typeof(DownArrowEffect), "y", 0.8f, 1f, 0.001f)]
    [InlineData(typeof(arrowneweffect), "x", 0.8f, 1f, 0.001f)]
    [InlineData(typeof(LeftArrowEffect), "x", 1f, 1.8f, 0.001f)]
    [InlineData(typeof(rightarrow), "x", 0.8f, 1f, 0.001f)]
    [InlineData(typeof(ButtonEffect), "angle", -5f, 5f, 0.001f)]
    [InlineData(typeof(CranEffect), "angle", -3f, 3f, 0.001f)]
    [InlineData(typeof(niddle), "angle", -5f, 5f, 0.001f)]
    [InlineData(typeof(LoopRotate), "angle", 0f, 1080f, 0.001f)]
    [InlineData(typeof(Rotation), "angle", -115f, 5f, 0.5f)]
    [InlineData(typeof(ScaleBtnEffect), "scale x", 1f, 1.1f, 0.05f)]
    [InlineData(typeof(jellyeffect), "scale y", 0.9f, 1f, 0.05f)]
    [InlineData(typeof(JuiceJelly), "scale y", 0.9f, 1f, 0.05f)]
    public void EachEffectSwingsItsObjectBetweenTheEndsItsCommentsGive(Type effect, string what, float low, float high, float slack)
    {
        Play.Start(() => Scenes.Make("effect", 1, 1, effect));
        var t = GameObject.Find("effect").transform;
        var seen = new List<float>();
        // Samples 360 frames, one value per frame. Only the extremes are compared, so the run has
        // to cover at least one full swing of every effect.
        for (int i = 0; i < 6 * 60; i++)
        {
            Engine.Frame();
            seen.Add(what == "scale x" ? t.localScale.x : what == "scale y" ? t.localScale.y : what == "x" ? t.position.x : what == "y" ? t.position.y : t.eulerAngles.z);
        }
        // The minimum and the maximum must each fall within slack of their end. For example,
        // Rotation's -115 with slack 0.5 accepts any minimum from -115.5 to -114.5.
        Assert.InRange(seen.Min(), low - slack, low + slack);
        Assert.InRange(seen.Max(), high - slack, high + slack);
    }

    [Fact]
    public void BlinkHidesForTwoToFourSecondsThenShowsForHalfToOneSecond()
    {
        // Records each stretch of unchanged alpha together with its length in seconds. The first
        // stretch must be hidden, and at least ten stretches must appear within 30 seconds.
        Play.Start(() => Scenes.Make("blink", 0, 0, typeof(tk2dSprite), typeof(BlinkEffect)));
        var sprite = GameObject.Find("blink").GetComponent<tk2dSprite>();
        Engine.Frame();
        var spans = new List<(float alpha, float seconds)>();
        float alpha = sprite.color.a, since = Time.time;
        while (Time.time < 30)
        {
            Engine.Frame();
            // A frame with the same alpha extends the current stretch, while a change closes it.
            // Stretches are only measured at frames, so the upper bounds carry 0.02 extra.
            if (sprite.color.a == alpha) continue;
            spans.Add((alpha, Time.time - since));
            alpha = sprite.color.a;
            since = Time.time;
        }
        Assert.True(spans.Count >= 10 && spans[0].alpha == 0);
        foreach (var (a, seconds) in spans)
            if (a == 0) Assert.InRange(seconds, 2f, 4.02f); else Assert.InRange(seconds, 0.5f, 1.02f);
    }

    [Fact]
    public void TheBackgroundScrollsWrappedPlaysItsParticlesAndGetsItsOffsetBackOnDisable()
    {
        // Sets the texture offset to 0.3 and the speed to 0.7, then expects 0.4 to three decimals
        // after two seconds. Both particle systems must be playing at sorting order 50, and
        // disabling the component must put back the 0.3.
        Play.Start("Splash");
        var background = GameObject.Find("Background").GetComponent<bgScrollling>();
        var material = background.GetComponent<Renderer>().sharedMaterial;
        material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
        background.speed = 0.7f;
        Engine.Run(2);
        Assert.Equal(0.4f, material.GetTextureOffset("_MainTex").x, 3);
        foreach (var name in new[] { "collision", "partical1" })
            Assert.True(GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying && GameObject.Find(name).GetComponent<Renderer>().sortingOrder == 50);
        background.enabled = false;
        Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
    }

    /// <summary>
    /// Counts calls of Done, which reaches it by name through SendMessage when the tween completes.
    /// </summary>
    class Receiver : MonoBehaviour
    {
        public int calls;
        void Done() { calls++; }
    }

    [Fact]
    public void MovetoMovesAfterTheDelayKeepingZThenCallsTheNamedMethod()
    {
        Play.Start(() => Scenes.Make("mover", 0, 0, typeof(MoveTo), typeof(Receiver)).transform.position = new Vector3(0, 0, 5));
        var mover = GameObject.Find("mover");
        // Half a second in, the mover must still be at its start. After 1.6 seconds in all, it
        // sits at (2, 3) with its z of 5 kept, because the stub keeps any axis not given, and Done
        // has run exactly once.
        mover.GetComponent<MoveTo>().Moveto(mover, 2, 3, 1, 0.5f, iTween.EaseType.linear, "Done", mover);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 5), mover.transform.position);
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(2, 3, 5), mover.transform.position);
        Assert.Equal(1, mover.GetComponent<Receiver>().calls);
    }

    [Fact]
    public void EndsceneBouncesNextIntoPlaceAndPlaysBothTaskSounds()
    {
        Play.Start(() =>
        {
            Scenes.Make("finish", 0, 0, typeof(scenefinish));
            Scenes.Make("next", 0, 0);
            Scenes.Make("task4", 0, 0, typeof(AudioSource));
            Scenes.Make("task5", 0, 0, typeof(AudioSource));
        });
        // endscene must start both task sounds at once. Over the next 70 frames, next's x must
        // fall between two frames at least once, the back-swing of the bounce, before it settles
        // at (8.91, -1.14, 0).
        GameObject.Find("finish").GetComponent<scenefinish>().endscene();
        Assert.True(GameObject.Find("task4").GetComponent<AudioSource>().isPlaying && GameObject.Find("task5").GetComponent<AudioSource>().isPlaying);
        var xs = new List<float>();
        for (int i = 0; i < 70; i++)
        {
            Engine.Frame();
            xs.Add(GameObject.Find("next").transform.position.x);
        }
        Assert.Contains(xs.Zip(xs.Skip(1), (before, after) => after < before), bounced => bounced);
        Assert.Equal(new Vector3(8.91f, -1.14f, 0), GameObject.Find("next").transform.position);
    }
}
