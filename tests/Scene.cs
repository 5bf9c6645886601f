using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The stand-in engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for one test: a MainCamera with an AnalogGlitch, and the objects the
/// test makes, all switched off again afterwards so that no other test finds them.
/// </summary>
public abstract class Scene : IDisposable
{
    private readonly List<GameObject> made = new List<GameObject>();

    protected readonly AnalogGlitch glitch;

    protected Scene()
    {
        Time.time = 0f;
        Time.deltaTime = 0f;
        glitch = Make("Main Camera", "MainCamera").AddComponent<AnalogGlitch>();
    }

    protected GameObject Make(string name, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        this.made.Add(made);
        return made;
    }

    protected T Script<T>() where T : Component, new() => Make(typeof(T).Name).AddComponent<T>();

    protected MonoBehaviour Script(Type type) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Make(type.Name), null);

    protected Collider Other(string tag = "Untagged") => Make("other", tag).AddComponent<Collider>();

    /// <summary>Sends a message as the engine does: only to a script that has that method.</summary>
    protected static void Send(object script, string message, params object[] arguments) =>
        script.GetType().GetMethod(message)?.Invoke(script, arguments);

    protected static void Frame(float time, float deltaTime, Action update)
    {
        Time.time = time;
        Time.deltaTime = deltaTime;
        update();
    }

    /// <summary>Runs a coroutine to its next WaitForSeconds and gives its seconds.</summary>
    protected static float Wait(IEnumerator routine)
    {
        Assert.True(routine.MoveNext());
        return ((WaitForSeconds)routine.Current).seconds;
    }

    protected void AssertGlitch(float horizontalShake, float verticalJump, float scanLineJitter, float colorDrift) =>
        Assert.Equal((horizontalShake, verticalJump, scanLineJitter, colorDrift),
            (glitch.horizontalShake, glitch.verticalJump, glitch.scanLineJitter, glitch.colorDrift));

    protected void AssertResting() => AssertGlitch(0.006f, 0f, 0.09f, 0.03f);

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
    }

    public void Dispose()
    {
        foreach (GameObject made in made)
        {
            made.SetActive(false);
        }
    }
}
