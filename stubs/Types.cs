// Stand-in for the Unity engine: math, random numbers, assets, renderers, colliders and the log.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
    }

    public static class Random
    {
        /// <summary>
        /// Float Range here never returns max, unlike Unity, which can return it.
        /// </summary>
        private static readonly System.Random random = new System.Random();

        /// <summary>A float from min to max.</summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public static class Resources
    {
        /// <summary>There is no art here: every asset is a blank placeholder with the name asked for.</summary>
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class SkinnedMeshRenderer : Component
    {
        // as in Unity, the getter hands back a copy: assign the whole array to change it
        private Material[] list = new Material[1];
        public Material[] materials { get { return (Material[])list.Clone(); } set { list = (Material[])value.Clone(); } }
        /// <summary>
        /// Gives the stored material itself, unlike Unity, which copies it for the renderer on
        /// first read.
        /// </summary>
        public Material material { get { return list[0]; } set { list[0] = value; } }
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
        public Vector3 center;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;

        // renderer work: nothing to do here
        public void SetNativeSize() { }
    }

    public class Text : Component
    {
        public string text;
    }
}
