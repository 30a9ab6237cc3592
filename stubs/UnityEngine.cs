// Stand-in for the Unity engine: the few types of it that the plug-in and the game's stand-ins use.
using System;

namespace UnityEngine {
    public class MonoBehaviour { }

    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude => (float)Math.Sqrt(x * x + y * y);
        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    }

    public static class Mathf {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Max(0f, Math.Min(1f, t));
    }

    public static class Random {
        static readonly System.Random random = new System.Random();
        public static float value => (float)random.NextDouble();
    }
}
