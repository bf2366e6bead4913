// A plain stand-in for the Unity engine: values, components and services that the scripts under src/
// call. It keeps the state they set; gizmos and debug lines are written to standard output.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(); } }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

        public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
    }

    // Keeps the three angles, in degrees.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    // A frame: a turn, then a move.
    public struct Matrix4x4
    {
        internal Vector3 position;
        internal Quaternion rotation;

        // Turns about z, then x, then y, in the order the euler angles apply, then moves.
        internal Vector3 MultiplyPoint(Vector3 p)
        {
            Vector3 e = rotation.eulerAngles * (MathF.PI / 180);
            p = new Vector3(p.x * MathF.Cos(e.z) - p.y * MathF.Sin(e.z), p.x * MathF.Sin(e.z) + p.y * MathF.Cos(e.z), p.z);
            p = new Vector3(p.x, p.y * MathF.Cos(e.x) - p.z * MathF.Sin(e.x), p.y * MathF.Sin(e.x) + p.z * MathF.Cos(e.x));
            p = new Vector3(p.x * MathF.Cos(e.y) + p.z * MathF.Sin(e.y), p.y, p.z * MathF.Cos(e.y) - p.x * MathF.Sin(e.y));
            return p + position;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green { get { return new Color(0, 1, 0); } }

        public override string ToString() { return $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})"; }
    }

    public class Material : Object
    {
        public Color color;
    }

    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public float time;
        public void Play() { isPlaying = true; time = 0; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    // Kept in memory for the run. There is no SetInt, so GetInt finds no int set.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.GetValueOrDefault(key) is int i ? i : 0; }
        public static string GetString(string key) { return values.GetValueOrDefault(key) as string ?? ""; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static bool isPlaying { get; private set; } = true;
        public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }

        public static void LoadLevel(string name) { SceneManager.LoadScene(SceneManager.scenes.IndexOf(name)); }
        /// <summary>
        /// Quit only clears isPlaying here and the process runs on until its caller stops; in
        /// Unity, Quit ends a player build and is ignored in the editor.
        /// </summary>
        public static void Quit() { isPlaying = false; }
    }

    public enum KeyCode { R }

    public static class Input
    {
        internal static KeyCode? released;

        // Host: the key reads as released during the next frame.
        public static void Release(KeyCode key) { released = key; }
        public static bool GetKeyUp(KeyCode key) { return released == key; }
        // There is no input device here, so every axis rests at 0.
        public static float GetAxis(string axisName) { return 0; }
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            Console.WriteLine($"line {start} to {end} {color}");
        }
    }

    public static class Gizmos
    {
        public static Color color;
        public static Matrix4x4 matrix;

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Console.WriteLine($"cube at {matrix.MultiplyPoint(center)} turned {matrix.rotation.eulerAngles} size {size} {color}");
        }

        public static void DrawSphere(Vector3 center, float radius)
        {
            Console.WriteLine($"sphere at {matrix.MultiplyPoint(center)} radius {radius} {color}");
        }
    }

    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class ExecuteInEditMode : Attribute { }
    public class ImageEffectTransformsToLDR : Attribute { }
    /// <summary>
    /// The required type is ignored here, so adding a script adds nothing with it, unlike Unity,
    /// which adds the required component automatically.
    /// </summary>
    public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
}
