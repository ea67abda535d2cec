// Stand-in for Unity's engine API (UnityEngine): time, screen, application, input, randomness and
// player prefs, only the members the game's scripts call, in plain form.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>Real seconds since the program started.</summary>
        public static float time { get { return (float)clock.Elapsed.TotalSeconds; } }

        /// <summary>Real seconds between the start of the last frame and this one.</summary>
        public static float deltaTime { get { return Frame.deltaTime; } }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;

        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w;
            height = h;
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        /// <summary>The player switches to the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Frame.LevelToLoad = name;
        }

        public static void Quit()
        {
            Frame.QuitRequested = true;
        }
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();
        private static int mSeed;

        public static int seed
        {
            get { return mSeed; }
            set { lock (typeof(Random)) { mSeed = value; rng = new System.Random(value); } }
        }

        /// <summary>min inclusive, max exclusive; a max not above min gives min.</summary>
        public static int Range(int min, int max)
        {
            lock (typeof(Random)) { return max <= min ? min : rng.Next(min, max); }
        }

        public static float Range(float min, float max)
        {
            lock (typeof(Random)) { return min + (float)rng.NextDouble() * (max - min); }
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
    }

    public enum KeyCode { None, Backspace, Return, Escape, Space, Home, End, UpArrow, DownArrow, LeftArrow, RightArrow }

    public enum FocusType { Passive, Keyboard }

    public enum EventType { MouseDown, MouseUp, MouseMove, KeyDown, Repaint, Layout }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Frame.keys.Contains(key); }

        public static bool GetMouseButton(int button) { return Frame.click != null && Frame.button == button; }

        /// <summary>Screen pixels with y counted from the bottom, as Unity gives them.</summary>
        public static Vector3 mousePosition { get { return new Vector3(Frame.mouse.x, Screen.height - Frame.mouse.y, 0); } }
    }

    public class Event
    {
        public static Event current { get { return Frame.current; } }

        public EventType type;
        public int button;
        public int clickCount;
        public Vector2 mousePosition;
        public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp; } }

        public EventType GetTypeForControl(int controlID) { return type; }

        public void Use() { type = EventType.Layout; }
    }
}
