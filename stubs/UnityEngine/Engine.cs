// Stand-in for the engine (UnityEngine): its clock, maths, GUI, screen, assets, scene settings and
// level loading. There is no renderer: GUI.DrawTexture draws nothing. The host (the example or a
// test) sets Time and sends the messages; Application.LoadLevel only records the level.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;

        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Sin(float f) => MathF.Sin(f);

        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

        /// <summary>Smooth gradient noise, about 0 to 1, the same value for the same point.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int x0 = (int)MathF.Floor(x), y0 = (int)MathF.Floor(y);
            float dx = x - x0, dy = y - y0, u = Fade(dx), v = Fade(dy);
            float bottom = Lerp(Gradient(x0, y0, dx, dy), Gradient(x0 + 1, y0, dx - 1f, dy), u);
            float top = Lerp(Gradient(x0, y0 + 1, dx, dy - 1f), Gradient(x0 + 1, y0 + 1, dx - 1f, dy - 1f), u);
            return 0.5f + 0.7071f * Lerp(bottom, top, v);
        }

        private static float Fade(float t) => t * t * t * (t * (t * 6f - 15f) + 10f);

        private static float Lerp(float a, float b, float t) => a + (b - a) * t;

        // A unit gradient at each lattice point, its angle hashed from the point, dotted with the offset.
        private static float Gradient(int ix, int iy, float dx, float dy)
        {
            uint hash = unchecked((uint)ix * 374761393u + (uint)iy * 668265263u);
            hash = unchecked((hash ^ (hash >> 13)) * 1274126177u);
            float angle = (hash ^ (hash >> 16)) % 65536u * (2f * MathF.PI / 65536f);
            return MathF.Cos(angle) * dx + MathF.Sin(angle) * dy;
        }
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();

        public static float Range(float min, float max) => min + (max - min) * source.NextSingle();
    }

    public static class GUI
    {
        public static Color color = new Color(1f, 1f, 1f, 1f);

        public static int depth;

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }

    public static class Screen
    {
        public static int width = 1280;

        public static int height = 720;
    }

    public class Texture2D
    {
    }

    public class Material
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>Yielded by a coroutine; the host resumes it once seconds have passed.</summary>
    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>Raised by LoadLevel, so that the host can send OnLevelWasLoaded.</summary>
        public static event Action<int> levelLoaded;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            levelLoaded?.Invoke(index);
        }
    }
}
