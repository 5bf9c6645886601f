// The start: plays the engine's part for one script: Main, then Start, then frames with the messages.
//   dotnet run --project example -- SCRIPT SECONDS [field=value]... [Message[:arg]@time]...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture makes float.Parse, Convert.ChangeType and the printed numbers use a dot
// whatever the machine's locale. For example, "1.5" parses as one and a half.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// The script is looked up by its full name in the assembly that holds AnalogGlitch. Fewer than two
// arguments give null, and the check below then prints usage and exits with 1.
Type scriptType = args.Length < 2 ? null : typeof(AnalogGlitch).Assembly.GetType(args[0]);
if (scriptType == null || !scriptType.IsSubclassOf(typeof(MonoBehaviour)))
{
    Console.Error.WriteLine("usage: SCRIPT SECONDS [field=value]... [Message[:arg]@time]... (unknown script)");
    return 1;
}
// A SECONDS argument that is not a number throws here, before any scene is built.
float seconds = float.Parse(args[1]);

// The scene.
var mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
// The camera tagged MainCamera carries the AnalogGlitch whose four values Print reports.
mainCamera.AddComponent<Camera>();
var glitch = mainCamera.AddComponent<AnalogGlitch>();
RenderSettings.skybox = new Material();
var self = new GameObject(args[0]);
// AddComponent<T> is generic with a new() constraint, so a type known only at run time goes
// through MakeGenericMethod.
var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(scriptType).Invoke(self, null);
var camera = self.AddComponent<Camera>();
var particles = self.AddComponent<ParticleSystem>();
var target = new GameObject("target");
var behaviour = target.AddComponent<Behaviour>();

// The inspector: empty reference fields are filled, then each field=value is set.
foreach (FieldInfo field in scriptType.GetFields().Where(f => f.GetValue(script) == null))
{
    Type type = field.FieldType;
    field.SetValue(script, type == typeof(GameObject) ? target : type == typeof(Component) ? behaviour
        : type == typeof(ParticleSystem) ? particles : type == typeof(Texture2D) ? new Texture2D() : null);
}
var messages = new List<(float time, string name, string arg)>();
foreach (string word in args.Skip(2))
{
    // Both separators are split at once. "RPM=30" gives ["RPM", "30"], and
    // "OnTriggerEnter:Player@2" gives a message named OnTriggerEnter with argument "Player" at 2
    // s.
    string[] parts = word.Split('@', '=');
    if (word.Contains('@'))
    {
        string[] message = parts[0].Split(':');
        messages.Add((float.Parse(parts[1]), message[0], message.Length > 1 ? message[1] : null));
        continue;
    }
    // A word without '@' must split into exactly two parts to set a field. "speed", "a=b=c" or an
    // unknown field name ends the run with exit 1.
    FieldInfo field = parts.Length == 2 ? scriptType.GetField(parts[0]) : null;
    if (field == null)
    {
        Console.Error.WriteLine($"{args[0]} has no field {parts[0]}");
        return 1;
    }
    field.SetValue(script, Convert.ChangeType(parts[1], field.FieldType));
}
// Sorting by time lets the frame loop walk the messages with the single index next.
messages.Sort((a, b) => a.time.CompareTo(b.time));

// Main, Start, then frames of 0.02 s.
var waiting = new List<(IEnumerator routine, float resume)>();
bool loaded = false;
// LoadLevel raises the event in the middle of a message. The flag defers OnLevelWasLoaded until
// after that frame's Update and OnGUI.
Application.levelLoaded += level => loaded = true;
Send("Main");
Send("Start");
Print("Start");
// late absorbs float error in i * frame; for example, 25 * 0.02f may land just above 0.5.
const float frame = 0.02f, late = 0.0001f;
float nextPrint = 0.5f;
int next = 0;
// Frame i runs at time i * 0.02, so SECONDS = 1 gives frames 1 to 50, the last at t = 1.00.
for (int i = 1; i * frame <= seconds + late; i++)
{
    Time.deltaTime = frame;
    Time.time = i * frame;
    // ToList copies the due entries because Run adds to waiting. A routine that yields again here
    // is resumed no earlier than the next frame.
    foreach (var due in waiting.Where(w => w.resume <= Time.time + late).ToList())
    {
        waiting.Remove(due);
        Run(due.routine);
    }
    // A message at time 0 is sent in frame 1, after Start. Each message is printed right after it
    // is sent.
    for (; next < messages.Count && messages[next].time <= Time.time + late; next++)
    {
        Send(messages[next].name, messages[next].arg);
        Print(messages[next].name);
    }
    Send("Update");
    Send("OnGUI");
    if (loaded)
    {
        loaded = false;
        Send("OnLevelWasLoaded");
        Print("OnLevelWasLoaded");
    }
    // A status line is printed every half second: at 0.5, 1.0, 1.5 and so on.
    if (Time.time >= nextPrint - late)
    {
        Print("");
        nextPrint += 0.5f;
    }
}
return 0;

// Sends a message by name; one that returns an IEnumerator runs as a coroutine.
void Send(string name, string arg = null)
{
    MethodInfo method = scriptType.GetMethod(name);
    if (method == null)
    {
        return;
    }
    Attempt(name, () =>
    {
        // Only the first parameter is filled. A Collider parameter gets a collider on a new
        // GameObject tagged with the argument, or "Untagged". Any other parameter type gets
        // int.Parse(arg), and a missing argument throws there, which Attempt prints.
        Type parameter = method.GetParameters().FirstOrDefault()?.ParameterType;
        object[] values = parameter == null ? null
            : parameter == typeof(Collider) ? new object[] { new GameObject("other") { tag = arg ?? "Untagged" }.AddComponent<Collider>() }
            : new object[] { int.Parse(arg) };
        if (method.Invoke(script, values) is IEnumerator routine)
        {
            Run(routine);
        }
    });
}

// Runs a coroutine to its next yield; it resumes when that WaitForSeconds has passed.
void Run(IEnumerator routine) => Attempt("coroutine", () =>
{
    // A routine that has finished is dropped. A yield that is not a WaitForSeconds waits 0 s,
    // which means it resumes in the next frame.
    if (routine.MoveNext())
    {
        waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
    }
});

// An exception thrown by a script is printed, and the frames go on.
void Attempt(string what, Action action)
{
    try
    {
        action();
    }
    catch (Exception e)
    {
        // Invoke wraps what the script threw in TargetInvocationException, so the inner exception
        // is printed instead.
        Exception thrown = (e as TargetInvocationException)?.InnerException ?? e;
        Console.WriteLine($"{what}: {thrown.GetType().Name}: {thrown.Message}");
    }
}

void Print(string when)
{
    Transform t = self.transform;
    // Only layers with a nonzero distance are listed, as layer:distance. For example, layer 8 at
    // 50 gives "8:50".
    string culled = string.Join(" ", camera.layerCullDistances.Select((d, layer) => d == 0f ? null : $"{layer}:{d:0.###}").Where(s => s != null));
    Console.WriteLine($"t={Time.time:0.00} {when,-16} position={t.localPosition} rotation={t.localRotation} scale={t.localScale}"
        + $" cull=[{culled}] target={(target.activeSelf ? "active" : "inactive")} enabled={behaviour.enabled}"
        + $" particles={(particles.isPlaying ? "playing" : "stopped")} emission={particles.enableEmission}"
        + $" glitch=({glitch.horizontalShake:0.###}, {glitch.verticalJump:0.###}, {glitch.scanLineJitter:0.###}, {glitch.colorDrift:0.###})"
        + $" alpha={GUI.color.a:0.###} depth={GUI.depth} skybox={RenderSettings.skybox.GetFloat("_Rotation"):0.###} level={Application.loadedLevel}");
}
