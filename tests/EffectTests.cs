using UnityEngine;
using Xunit;

/// <summary>Fades, bobbing, spinning, particles while visible and the skybox.</summary>
public class EffectTests : Scene
{
    [Fact]
    public void FadeInOutCoversTheScreenOverTime()
    {
        var fade = Script<FadeInOut>();
        // This is one frame at t=1 with a deltaTime of 1 s. It is expected to leave alpha at 0.2
        // and the GUI depth at -1000.
        Frame(1f, 1f, fade.OnGUI);
        Assert.Equal((0.2f, -1000), (GUI.color.a, GUI.depth));
    }

    [Fact]
    public void FadingRevealsThenCoversAgainWithinZeroAndOne()
    {
        var fading = Script<Fading>();
        // The first 0.2 s frame is expected to take alpha to 0.5. The following 0.8 s frame must
        // stop at 0 and not go below it, which is the "within zero and one" of the test's name.
        Frame(0.2f, 0.2f, fading.OnGUI);
        Assert.Equal(0.5f, GUI.color.a);
        Frame(1f, 0.8f, fading.OnGUI);
        Assert.Equal(0f, GUI.color.a);

        // BeginFade(1) is expected to return 2.5. One more 0.2 s frame then lifts alpha from 0 to
        // 0.5, the same step size as the first frame but upward.
        Assert.Equal(2.5f, fading.BeginFade(1));
        Frame(1.2f, 0.2f, fading.OnGUI);
        Assert.Equal(0.5f, GUI.color.a);
        // After OnLevelWasLoaded, a 0.1 s frame is expected to bring alpha from 0.5 down to 0.25.
        // The check is to four decimals because of float steps.
        fading.OnLevelWasLoaded();
        Frame(1.3f, 0.1f, fading.OnGUI);
        Assert.Equal(0.25f, GUI.color.a, 4);
        fading.BeginFade(1);
        // A single 1.7 s frame after another BeginFade(1) must end exactly at 1, not past it.
        Frame(3f, 1.7f, fading.OnGUI);
        Assert.Equal(1f, GUI.color.a);
    }

    [Fact]
    public void SineBobbingMovesThePosition()
    {
        var bob = Script<ObjectBobbing_Position_Sine>();
        // heightScale is set before Start, because Start is expected to pick the scales. Only
        // xScale is checked to fall within 0.01 to 1.
        bob.heightScale = 2f;
        bob.Start();
        Assert.InRange(bob.xScale, 0.01f, 1f);
        Frame(3f, 0.02f, bob.Update);
        // The expected position is taken at t=3. x uses yScale, y uses xScale times heightScale,
        // and z uses zScale; the crossed names are what the script is expected to do.
        AssertNear(new Vector3(Mathf.Sin(3f * bob.yScale), 2f * Mathf.Sin(3f * bob.xScale), Mathf.Sin(3f * bob.zScale)),
            bob.transform.localPosition);
    }

    /// <summary>
    /// Each row gives the message that lets the script move and the one that freezes it.
    /// TransformnotVisible is the one that moves while invisible.
    /// </summary>
    [Theory]
    [InlineData(typeof(ObjectBobbing_Position_SineVisible), "OnBecameVisible", "OnBecameInvisible")]
    [InlineData(typeof(ObjectBobbing_PositiononVisible), "OnBecameVisible", "OnBecameInvisible")]
    [InlineData(typeof(ObjectBobbing_transformonVisible), "OnBecameVisible", "OnBecameInvisible")]
    [InlineData(typeof(ObjectBobbing_TransformnotVisible), "OnBecameInvisible", "OnBecameVisible")]
    public void VisibilityScriptsMoveOnlyInTheirOwnState(System.Type type, string ownState, string otherState)
    {
        var script = Script(type);
        Transform transform = script.transform;
        Send(script, "Start");
        Frame(1f, 0.02f, () => Send(script, "Update"));
        // Before the script's own state arrives, a second of updates must leave the defaults:
        // position (0, 0, 0) and scale (1, 1, 1).
        Assert.Equal((new Vector3(), new Vector3(1f, 1f, 1f)), (transform.localPosition, transform.localScale));

        Send(script, ownState);
        Frame(2f, 0.02f, () => Send(script, "Update"));
        var moved = (transform.localPosition, transform.localScale);
        Assert.NotEqual((new Vector3(), new Vector3(1f, 1f, 1f)), moved);

        Send(script, otherState);
        Frame(3f, 0.02f, () => Send(script, "Update"));
        // After the other state, further updates must leave both values exactly as they were, not
        // reset them.
        Assert.Equal(moved, (transform.localPosition, transform.localScale));
    }

    [Fact]
    public void NoiseBobbingMovesThePositionWhileVisible()
    {
        var bob = Script<ObjectBobbing_PositiononVisible>();
        bob.heightScale = 2f;
        bob.Start();
        bob.OnBecameVisible();
        Frame(2.5f, 0.02f, bob.Update);
        // Each axis samples noise at time × scale with a second coordinate of 0. The axes are
        // crossed as in the sine test.
        AssertNear(new Vector3(Mathf.PerlinNoise(2.5f * bob.yScale, 0f), 2f * Mathf.PerlinNoise(2.5f * bob.xScale, 0f),
            Mathf.PerlinNoise(2.5f * bob.zScale, 0f)), bob.transform.localPosition);
    }

    [Fact]
    public void NoiseWobblesTheRotation()
    {
        var wobble = Script<ObjectBobbing_Rotate>();
        wobble.Start();
        Frame(2.5f, 0.02f, wobble.Update);
        // The expected rotation is the three noise values as x, y and z with w = 1. The Transform
        // stub's localRotation setter normalises that by length = sqrt(x² + y² + z² + 1), so w
        // becomes 1 / length.
        float x = Mathf.PerlinNoise(2.5f * wobble.yScale, 0f), y = Mathf.PerlinNoise(2.5f * wobble.xScale, 0f);
        float z = Mathf.PerlinNoise(2.5f * wobble.zScale, 0f), length = System.MathF.Sqrt(x * x + y * y + z * z + 1f);
        Quaternion rotation = wobble.transform.localRotation;
        AssertNear(new Vector3(x / length, y / length, z / length), new Vector3(rotation.x, rotation.y, rotation.z));
        Assert.Equal(1f / length, rotation.w, 4);
    }

    [Fact]
    public void NoiseScalesWhileVisible()
    {
        var scale = Script<ObjectBobbing_transformonVisible>();
        scale.wideScale = 3f;
        scale.Start();
        scale.OnBecameVisible();
        Frame(2.5f, 0.02f, scale.Update);
        // wideScale multiplies only the x scale. y and z are plain noise values.
        AssertNear(new Vector3(3f * Mathf.PerlinNoise(2.5f * scale.yScale, 0f), Mathf.PerlinNoise(2.5f * scale.xScale, 0f),
            Mathf.PerlinNoise(2.5f * scale.zScale, 0f)), scale.transform.localScale);
    }

    [Fact]
    public void ARandomScaleIsSetOnceAtStart()
    {
        var once = Script<TransformRandomOnce>();
        once.Start();
        // The scale is expected from noise sampled at the scale values themselves, with no time
        // factor. Five seconds of updates must leave it unchanged.
        var scale = new Vector3(Mathf.PerlinNoise(once.yScale, 0f), Mathf.PerlinNoise(once.xScale, 0f), Mathf.PerlinNoise(once.zScale, 0f));
        AssertNear(scale, once.transform.localScale);
        Frame(5f, 0.02f, once.Update);
        AssertNear(scale, once.transform.localScale);
    }

    /// <summary>
    /// 30 RPM is half a turn per second, so 180° per second. Two 0.25 s frames make 90°, whose
    /// quaternion has sin 45° = √0.5 on the axis and w = cos 45° = √0.5.
    /// </summary>
    [Theory]
    [InlineData(typeof(Rotation_RPM_X), 1f, 0f, 0f)]
    [InlineData(typeof(Rotation_RPM_Y), 0f, 1f, 0f)]
    [InlineData(typeof(Rotation_RPM_Z), 0f, 0f, 1f)]
    [InlineData(typeof(Objectbobbing_RotationPure), 0f, 1f, 0f)]
    public void SpinsAtTheRpmAboutItsAxis(System.Type type, float x, float y, float z)
    {
        var script = Script(type);
        type.GetField("RPM").SetValue(script, 30f);
        // Two frames rather than one check that the 45° turns add up instead of being replaced.
        Frame(0.25f, 0.25f, () => Send(script, "Update"));
        Frame(0.5f, 0.25f, () => Send(script, "Update"));
        float half = System.MathF.Sqrt(0.5f);
        Quaternion rotation = script.transform.localRotation;
        AssertNear(new Vector3(x * half, y * half, z * half), new Vector3(rotation.x, rotation.y, rotation.z));
        Assert.Equal(half, rotation.w, 4);
    }

    [Fact]
    public void ParticlesEmitOnlyWhileVisible()
    {
        var script = Script<ParticleEmitonVisible>();
        // The ParticleSystem is added to the script's own object before Start. Start is expected
        // to switch emission off.
        var particles = script.gameObject.AddComponent<ParticleSystem>();
        script.Start();
        Assert.False(particles.enableEmission);
        script.OnBecameVisible();
        Assert.Equal((true, true), (particles.isPlaying, particles.enableEmission));
        script.OnBecameInvisible();
        // Becoming invisible is expected to turn emission off while the system keeps playing.
        Assert.Equal((true, false), (particles.isPlaying, particles.enableEmission));
    }

    [Fact]
    public void TheSkyboxTurns()
    {
        // A fresh material makes the value start at 0, since GetFloat gives 0 for a name that has
        // never been set.
        var sky = RenderSettings.skybox = new Material();
        var script = Script<SkyboxRotate>();
        script.Amount = 2f;
        script.Start();
        Frame(0.5f, 0.5f, script.Update);
        Frame(1.5f, 1f, script.Update);
        // The expected 3 is Amount 2 times 1.5 s. That is both the final Time.time and the sum of
        // the two deltaTimes, so either way of turning passes.
        Assert.Equal(3f, sky.GetFloat("_Rotation"));
    }
}
