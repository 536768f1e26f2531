// Stand-in for the engine's value types and small static services: Mathf, Color, Rect, Random,
// Bounds, Ray, RaycastHit, Physics (a ray's hit test, no simulation), AnimationCurve, ScreenOrientation,
// SleepTimeout, RenderSettings and ScreenCapture (records file names instead of capturing).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);
        public static float Repeat(float t, float length) => Clamp(t - (float)Math.Floor(t / length) * length, 0f, length);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1f, 0f, 0f, 1f);
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // Both ends included.
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);

        // The maximum is excluded; an empty range gives min.
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public struct Ray
    {
        internal Vector3 origin, direction;
        internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    // No physics is simulated; a ray hits the nearest (along z) enabled 3D collider on an active
    // object whose box, its world position plus or minus half its world scale in x and y, holds the ray.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                Vector3 p = c.transform.position, s = c.transform.lossyScale;
                float d = (p.z - ray.origin.z) * ray.direction.z;
                if (!c.enabled || d < 0f || d >= best || Mathf.Abs(p.x - ray.origin.x) > Mathf.Abs(s.x) / 2f || Mathf.Abs(p.y - ray.origin.y) > Mathf.Abs(s.y) / 2f) continue;
                best = d;
                hitInfo.transform = c.transform;
            }
            return hitInfo.transform != null;
        }
    }

    // A curve with no keys, as the scenes leave it: evaluates to 0.
    [Serializable]
    public class AnimationCurve
    {
        public float Evaluate(float time) => 0f;
    }

    public enum ScreenOrientation { Portrait }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1f;
    }

    public static class ScreenCapture
    {
        // Every file name asked for, in order (nothing is written).
        public static readonly List<string> Captured = new List<string>();

        public static void CaptureScreenshot(string filename)
        {
            Captured.Add(filename);
            Debug.Log("ScreenCapture.CaptureScreenshot " + filename);
        }
    }
}
