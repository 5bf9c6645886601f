/*
 * Exercises the layer-cull and trigger scripts. Each test makes a script through Scene, wires its
 * public fields to objects made in the test and calls its messages directly, with fresh Colliders
 * from Other. It then checks camera cull distances, enabled and active flags, particle state, the
 * MainCamera's AnalogGlitch values or Application.loadedLevel. Coroutine messages are stepped with
 * Scene.Wait, which returns each WaitForSeconds delay, so timing is checked without running
 * frames. AssertResting checks the values 0.006, 0, 0.09 and 0.03 that several glitch scripts are
 * expected to leave behind.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Layer culling, and what a trigger switches, glitches or loads.</summary>
public class TriggerTests : Scene
{
    [Fact]
    public void DistanceCullSetsEachLayersDistanceOnItsCamera()
    {
        var single = Script<DistanceCull>();
        var camera = single.gameObject.AddComponent<Camera>();
        // Layer 8.7 is expected to land on index 8, so the fraction is dropped rather than rounded
        // up to 9. The sum of 50 shows that no other layer was touched.
        single.layer = 8.7f;
        single.distance = 50f;
        single.Start();
        Assert.Equal(50f, camera.layerCullDistances[8]);
        Assert.Equal(50f, camera.layerCullDistances.Sum());

        var two = Script<DistanceCull_2Layers>();
        var twoCamera = two.gameObject.AddComponent<Camera>();
        (two.layer1, two.distance1, two.layer2, two.distance2) = (3f, 10f, 4f, 20f);
        two.Start();
        Assert.Equal((10f, 20f), (twoCamera.layerCullDistances[3], twoCamera.layerCullDistances[4]));

        var three = Script<DistanceCull_ThreeLayers>();
        var threeCamera = three.gameObject.AddComponent<Camera>();
        (three.layer1, three.distance1, three.layer2, three.distance2, three.layer3, three.distance3) = (1f, 5f, 2f, 6f, 31f, 7f);
        three.Start();
        Assert.Equal((5f, 6f, 7f), (threeCamera.layerCullDistances[1], threeCamera.layerCullDistances[2], threeCamera.layerCullDistances[31]));
    }

    [Fact]
    public void DistanceCullOutsideTheLayersThrowsAndKeepsTheDistances()
    {
        var cull = Script<DistanceCull>();
        var camera = cull.gameObject.AddComponent<Camera>();
        // The 40 preset on layer 5 must survive. Layer 32 is one past the end, so Start is
        // expected to throw IndexOutOfRangeException and leave the earlier distances in place.
        camera.layerCullDistances[5] = 40f;
        cull.layer = 32f;
        Assert.Throws<IndexOutOfRangeException>(() => cull.Start());
        Assert.Equal(40f, camera.layerCullDistances[5]);
    }

    [Fact]
    public void TriggersSwitchAComponentEnabled()
    {
        // A Behaviour starts enabled, so the Enter check passes just by not disabling it. The Exit
        // check is the one that shows a change.
        var target = Make("target").AddComponent<Behaviour>();
        var any = Script<Enable_Component_Collide>();
        any.a = target;
        any.OnTriggerEnter(Other());
        Assert.True(target.enabled);
        any.OnTriggerExit(Other());
        Assert.False(target.enabled);

        var player = Script<Enable_Component_PlayerCollide>();
        player.a = target;
        // The player variant needs colliders tagged "Player" for both messages.
        player.OnTriggerEnter(Other("Player"));
        Assert.True(target.enabled);
        player.OnTriggerExit(Other("Player"));
        Assert.False(target.enabled);
    }

    [Fact]
    public void TriggersSwitchAGameObjectActive()
    {
        var target = Make("target");
        var any = Script<Enable_Object_Collide>();
        // A GameObject starts active, so Exit is sent first to give Enter something to undo.
        any.z = target;
        any.OnTriggerExit(Other());
        Assert.False(target.activeSelf);
        any.OnTriggerEnter(Other());
        Assert.True(target.activeSelf);

        var player = Script<Enable_Object_PlayerCollide>();
        player.x = target;
        player.OnTriggerExit(Other("Player"));
        Assert.False(target.activeSelf);
        player.OnTriggerEnter(Other("Player"));
        Assert.True(target.activeSelf);

        var child = Script<EnableChildCollide>();
        child.Child = target;
        // Main is expected to switch the child off, as the test below checks. Enter then switches
        // it back on.
        child.Main();
        child.OnTriggerEnter(Other());
        Assert.True(target.activeSelf);
        child.OnTriggerExit(Other());
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void PlayerScriptsIgnoreAnUntaggedCollider()
    {
        var behaviour = Make("component").AddComponent<Behaviour>();
        var component = Script<Enable_Component_PlayerCollide>();
        component.a = behaviour;
        // With an untagged collider, Exit must leave the target as it was: still enabled here, and
        // still active below.
        component.OnTriggerExit(Other());
        Assert.True(behaviour.enabled);

        var target = Make("object");
        var gameObject = Script<Enable_Object_PlayerCollide>();
        gameObject.x = target;
        gameObject.OnTriggerExit(Other());
        Assert.True(target.activeSelf);
    }

    [Fact]
    public void MainSwitchesTheChildAndTheParticlesOff()
    {
        var child = Script<EnableChildCollide>();
        child.Child = Make("child");
        child.Main();
        var childOnce = Script<EnableChildOnce>();
        childOnce.Child = Make("child once");
        childOnce.Main();
        var particle = Script<EnableParticleCollide>();
        particle.Particle = particle.gameObject.AddComponent<ParticleSystem>();
        particle.Main();
        var particleOnce = Script<EnableParticleColliderOnce>();
        particleOnce.Particle = particleOnce.gameObject.AddComponent<ParticleSystem>();
        particleOnce.Main();

        // After Main, both children are expected inactive and both particle systems to have
        // emission off.
        Assert.Equal((false, false, false, false), (child.Child.activeSelf, childOnce.Child.activeSelf,
            particle.Particle.enableEmission, particleOnce.Particle.enableEmission));
    }

    [Fact]
    public void TriggersStartAndStopParticles()
    {
        var script = Script<EnableParticleCollide>();
        var particles = script.Particle = script.gameObject.AddComponent<ParticleSystem>();
        script.Main();
        script.OnTriggerEnter(Other());
        Assert.Equal((true, true), (particles.isPlaying, particles.enableEmission));
        script.OnTriggerExit(Other());
        Assert.Equal((false, false), (particles.isPlaying, particles.enableEmission));
    }

    [Fact]
    public void OnceScriptsKeepTheirEffectAfterTheColliderLeaves()
    {
        var child = Script<EnableChildOnce>();
        child.Child = Make("child");
        var particle = Script<EnableParticleColliderOnce>();
        var particles = particle.Particle = particle.gameObject.AddComponent<ParticleSystem>();
        // Send finds each method by reflection, since the two script types are unrelated. The same
        // collider is used for enter and exit.
        foreach (MonoBehaviour script in new MonoBehaviour[] { child, particle })
        {
            Send(script, "Main");
            var other = Other();
            Send(script, "OnTriggerEnter", other);
            Send(script, "OnTriggerExit", other);
        }
        // The Once scripts are expected to keep the child active and the particles playing and
        // emitting after the collider leaves.
        Assert.Equal((true, true, true), (child.Child.activeSelf, particles.isPlaying, particles.enableEmission));
    }

    [Fact]
    public void TriggerGlitchesTheCameraInTwoTimedStages()
    {
        var script = Script<GlitchTrigger_OnCollide>();
        (script.glitchduration1, script.d1_HS, script.d1_VJ, script.d1_SL, script.d1_CD) = (0.5f, 0.8f, 0.7f, 0.6f, 0.5f);
        (script.glitchduration2, script.d2_HS, script.d2_VJ, script.d2_SL, script.d2_CD) = (0.25f, 0.4f, 0.3f, 0.2f, 0.1f);
        // OnTriggerEnter returns the coroutine, and nothing runs until Wait calls MoveNext. Stage
        // one's values are in place when it yields 0.5 s, and stage two's when it yields 0.25 s.
        // The final MoveNext returns false and leaves the resting values.
        var routine = script.OnTriggerEnter(Other());
        Assert.Equal(0.5f, Wait(routine));
        AssertGlitch(0.8f, 0.7f, 0.6f, 0.5f);
        Assert.Equal(0.25f, Wait(routine));
        AssertGlitch(0.4f, 0.3f, 0.2f, 0.1f);
        Assert.False(routine.MoveNext());
        AssertResting();
    }

    [Fact]
    public void OtherTriggersGlitchForOneStageForeverOrWhileInside()
    {
        var off = Script<GlitchTrigger_OnCollide_OFFperma>();
        (off.glitchduration1, off.d1_HS, off.d1_VJ, off.d1_SL, off.d1_CD) = (2f, 0.8f, 0.7f, 0.6f, 0.5f);
        var routine = off.OnTriggerEnter(Other());
        Assert.Equal(2f, Wait(routine));
        AssertGlitch(0.8f, 0.7f, 0.6f, 0.5f);
        Assert.False(routine.MoveNext());
        AssertResting();

        var on = Script<GlitchTrigger_OnCollide_ONperma>();
        (on.d1_HS, on.d1_VJ, on.d1_SL, on.d1_CD) = (0.4f, 0.3f, 0.2f, 0.1f);
        // The values are expected right after the call, with nothing stepped, and they stay set.
        on.OnTriggerEnter(Other());
        AssertGlitch(0.4f, 0.3f, 0.2f, 0.1f);

        var local = Script<GlitchTrigger_OnCollideLocal>();
        (local.d1_HS, local.d1_VJ, local.d1_SL, local.d1_CD) = (0.9f, 0.8f, 0.7f, 0.6f);
        // Enter sets the four values. Exit restores the resting ones.
        local.OnTriggerEnter(Other());
        AssertGlitch(0.9f, 0.8f, 0.7f, 0.6f);
        local.OnTriggerExit(Other());
        AssertResting();
    }

    [Fact]
    public void AGlitchWithoutAMainCameraThrows()
    {
        // With the MainCamera inactive, the GameObject stub's FindWithTag skips it, because only
        // active objects are found. The glitch script is then expected to throw
        // NullReferenceException.
        glitch.gameObject.SetActive(false);
        Assert.Throws<NullReferenceException>(() => Script<GlitchTrigger_OnCollideLocal>().OnTriggerEnter(Other()));
    }

    [Fact]
    public void AGlitchPlaysWhenTheObjectStarts()
    {
        // scanLineJitter is preset to 0.3 and is still 0.3 after the first step. This shows the
        // first stage leaves that value as it was.
        glitch.scanLineJitter = 0.3f;
        var routine = Script<Enable_Glitch>().Start();
        Assert.Equal(1f, Wait(routine));
        AssertGlitch(1f, 0.5f, 0.3f, 1f);
        Assert.Equal(0.5f, Wait(routine));
        AssertGlitch(0.5f, 0.1f, 0.2f, 0.6f);
        Assert.False(routine.MoveNext());
        // Enable_Glitch is expected to end at its own values 0.03, 0, 0.02 and 0.05, not the
        // resting ones.
        AssertGlitch(0.03f, 0f, 0.02f, 0.05f);

        var onEnable = Script<GlitchTrigger_Onenable>();
        (onEnable.glitchduration1, onEnable.d1_HS, onEnable.glitchduration2, onEnable.d2_CD) = (1.5f, 0.9f, 0.5f, 0.4f);
        routine = onEnable.Start();
        Assert.Equal(1.5f, Wait(routine));
        AssertGlitch(0.9f, 0f, 0f, 0f);
        Assert.Equal(0.5f, Wait(routine));
        AssertGlitch(0f, 0f, 0f, 0.4f);
        Assert.False(routine.MoveNext());
        AssertResting();
    }

    [Fact]
    public void TriggerGlitchesThenLoadsALevel()
    {
        // loadedLevel is static and shared between tests, so it is reset first.
        Application.loadedLevel = 0;
        var change = Script<GlitchTrigger_OnCollideSceneChange>();
        (change.scene, change.introduration1, change.d1_HS) = (2.9f, 0.5f, 0.7f);
        var routine = change.OnTriggerEnter(Other());
        Assert.Equal(0.5f, Wait(routine));
        AssertGlitch(0.7f, 0f, 0f, 0f);
        Assert.False(routine.MoveNext());
        AssertResting();
        Assert.Equal(2, Application.loadedLevel);

        // No fields are set here. The script is expected to wait 1 s with its own values, end at
        // 0, 0.02, 0.02 and 0.01, and load level 1.
        routine = Script<LoadLevel_Glitch>().OnTriggerEnter(Other());
        Assert.Equal(1f, Wait(routine));
        AssertGlitch(0.5f, 1f, 0.09f, 2f);
        Assert.False(routine.MoveNext());
        AssertGlitch(0f, 0.02f, 0.02f, 0.01f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
