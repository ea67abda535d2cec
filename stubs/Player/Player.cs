// Stand-in for the Unity player, the host that runs the game: it holds the scene table (what the
// game's scene files would hold), fills the public fields a scene would fill with blank
// placeholders, runs the frame loop at Application.targetFrameRate, takes typed commands and
// prints the screen as text.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Player
{
    public class Player
    {
        /// <summary>Scene name to the script its one game object carries.</summary>
        private static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type>
        {
            { "login", typeof(login) }, { "lobby", typeof(lobby) }, { "monkeytable", typeof(monkeytable) },
            { "run", typeof(MonkeyBet) }, { "7pkgame", typeof(Game7pk) },
        };

        /// <summary>How many entries the scripts index in each array field a scene fills.</summary>
        private static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
        {
            { "monkeyTexture", 24 }, { "textureBird", 10 }, { "mCardsTexture", 55 }, { "mAllJpSoundClips", 4 },
        };

        public const int TextureSize = 128;
        public string Scene;
        public bool Quitted;
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private double lastFrame;

        public Player()
        {
            UnityEngine.Frame.QuitRequested = false;
            UnityEngine.Frame.LevelToLoad = null;
        }

        public void Load(string scene)
        {
            // Every live game object is destroyed here, including any whose hideFlags include
            // DontSave; Unity keeps such objects when a new scene is loaded.
            foreach (GameObject old in GameObject.Live()) UnityEngine.Object.Destroy(old);
            Scene = scene;
            Console.WriteLine("scene: " + scene);
            if (scene == "run")
            {
                new GameObject("Main Camera").AddComponent<Camera>();
                // Turned so that its forward runs down the y axis, as the race expects.
                new GameObject("run").transform.rotation = Quaternion.Euler(90, 0, 0);
            }
            GameObject go = new GameObject(scene);
            Component script = go.AddComponent(Scenes[scene]);
            FillPlaceholders(script);
            Call(script, "Awake");
            Call(script, "Start");
        }

        private static void FillPlaceholders(Component script)
        {
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (f.GetValue(script) != null && !(f.FieldType.IsArray && ((Array)f.GetValue(script)).Length == 0)) continue;
                if (f.FieldType.IsArray)
                {
                    int n;
                    if (!ArrayLengths.TryGetValue(f.Name, out n)) continue;
                    Array a = Array.CreateInstance(f.FieldType.GetElementType(), n);
                    for (int i = 0; i < n; i++) a.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + "[" + i + "]"), i);
                    f.SetValue(script, a);
                }
                else
                {
                    object p = Placeholder(f.FieldType, f.Name);
                    if (p != null) f.SetValue(script, p);
                }
            }
        }

        private static object Placeholder(Type t, string name)
        {
            if (typeof(Texture).IsAssignableFrom(t)) return new Texture2D(TextureSize, TextureSize) { name = name };
            if (t == typeof(GUIStyle)) return new GUIStyle(name);
            if (t == typeof(GUISkin)) return new GUISkin { name = name };
            if (t == typeof(AudioClip)) return new AudioClip { name = name };
            return null;
        }

        private static IEnumerable<MonoBehaviour> Scripts()
        {
            return GameObject.Live().SelectMany(g => g.GetComponents()).OfType<MonoBehaviour>().Where(s => !s.IsDestroyed());
        }

        /// <summary>Calls a script's message method, printing what it throws, as Unity's console does.</summary>
        private static void Call(Component script, string method)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(script, null); }
            catch (TargetInvocationException e) { Console.WriteLine("exception in " + script.GetType().Name + "." + method + ": " + e.InnerException); }
        }

        /// <summary>One frame: Update then OnGUI on each live script, then a pending scene switch or quit.</summary>
        public void Frame(Vector2? click = null, int button = 0, string typed = null, params KeyCode[] keys)
        {
            double now = clock.Elapsed.TotalSeconds;
            UnityEngine.Frame.Begin((float)(now - lastFrame), click, button, typed, keys);
            lastFrame = now;
            foreach (MonoBehaviour s in Scripts().ToList()) if (!s.IsDestroyed()) Call(s, "Update");
            // OnGUI runs once per frame here, with that frame's single event. Unity calls OnGUI
            // several times a frame, once for each event such as Layout, Repaint and each mouse or
            // key event.
            foreach (MonoBehaviour s in Scripts().ToList())
            {
                if (s.IsDestroyed()) continue;
                UnityEngine.Frame.BeginScript();
                Call(s, "OnGUI");
            }
            UnityEngine.Frame.End();
            if (UnityEngine.Frame.LevelToLoad != null)
            {
                string level = UnityEngine.Frame.LevelToLoad;
                UnityEngine.Frame.LevelToLoad = null;
                Load(level);
            }
            if (UnityEngine.Frame.QuitRequested) Quit();
            // A targetFrameRate of zero or less paces the loop at 40 frames a second in this stub.
            // In Unity, the default of -1 leaves the frame rate to the platform.
            int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 40;
            double wait = lastFrame + 1.0 / fps - clock.Elapsed.TotalSeconds;
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
        }

        public void Wait(double seconds)
        {
            double end = clock.Elapsed.TotalSeconds + seconds;
            while (!Quitted && clock.Elapsed.TotalSeconds < end) Frame();
        }

        /// <summary>OnApplicationQuit on every live script, then the player stops.</summary>
        public void Quit()
        {
            if (Quitted) return;
            Quitted = true;
            foreach (MonoBehaviour s in Scripts().ToList()) Call(s, "OnApplicationQuit");
            Console.WriteLine("quit");
        }

        public static string Screen()
        {
            return string.Join(Environment.NewLine, UnityEngine.Frame.Last.Select(c => c.ToString()));
        }

        /// <summary>Runs one typed command; false once the player has quit.</summary>
        public bool Command(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "click":
                case "rclick":
                    string[] xy = arg.Split(' ');
                    Frame(new Vector2(float.Parse(xy[0]), float.Parse(xy[1])), parts[0] == "click" ? 0 : 1);
                    break;
                case "type":
                    Frame(typed: arg);
                    break;
                case "key":
                    Frame(keys: (KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                    break;
                case "wait":
                    Wait(double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "show":
                    Console.WriteLine(Screen());
                    break;
                case "quit":
                    Quit();
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("commands: click X Y, rclick X Y, type TEXT, key NAME, wait SECONDS, show, quit");
                    break;
            }
            return !Quitted;
        }

        public static void Main(string[] args)
        {
            Player player = new Player();
            BlockingCollection<string> lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string l;
                while ((l = Console.ReadLine()) != null) lines.Add(l);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            player.Load("login");
            while (!player.Quitted)
            {
                string line;
                if (lines.TryTake(out line)) player.Command(line);
                else if (lines.IsCompleted) player.Quit();
                else player.Frame();
            }
            Environment.Exit(0);
        }
    }
}
