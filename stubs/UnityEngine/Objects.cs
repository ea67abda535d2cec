// Stand-in for Unity's engine API (UnityEngine): objects, components, transforms, audio and assets,
// only the members the game's scripts call, in plain form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public class Object
    {
        public string name = string.Empty;
        public HideFlags hideFlags;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            // Destruction takes effect at once. Unity delays it until after the current Update
            // loop. This stub's objects also never compare equal to null once destroyed, unlike
            // Unity's, so callers check IsDestroyed.
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component c in go.components) c.destroyed = true;
            }
        }

        public bool IsDestroyed() { return destroyed; }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            lock (all) all.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>Live objects, in creation order.</summary>
        public static List<GameObject> Live()
        {
            lock (all)
            {
                all.RemoveAll(g => g.destroyed);
                return all.ToList();
            }
        }

        public static GameObject Find(string name)
        {
            return Live().FirstOrDefault(g => g.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault(c => !c.destroyed);
        }

        public Component[] GetComponents()
        {
            return components.Where(c => !c.destroyed).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Moves in the object's own space: the offset is turned by the rotation.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // The first live object that has a camera wins. Unity's Camera.main takes the
                // first enabled camera tagged MainCamera.
                foreach (GameObject g in GameObject.Live())
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null) return c;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Only the camera's position is added. Unity projects the screen point through the
            // camera's rotation and projection.
            return position + transform.position;
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing aloud: it only keeps the playing state the scripts ask about.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Shader : Object { }

    public class Material : Object
    {
        public Shader shader = new Shader();

        public Material(string contents) { }

        public bool SetPass(int pass) { return true; }
    }

    /// <summary>Immediate-mode line drawing: nothing to show in text, so it does nothing.</summary>
    public static class GL
    {
        public const int LINES = 1;
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex3(float x, float y, float z) { }
    }
}
