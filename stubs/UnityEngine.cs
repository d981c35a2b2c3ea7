// Stand-in for the Unity engine, which is a host and is not rebuilt: plain state that the host
// (example/ or tests/) sets and reads, and one printed line for what the engine would show or play.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unity returns a copy of the original with its components and the given rotation; this
        /// stub returns a new empty GameObject and ignores the rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            Console.WriteLine("Instantiate " + clone.name + " at " + position);
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Unity destroys after t seconds. This stub removes a component at once, whatever t is. A
        /// GameObject is left untouched, and only the line is printed.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
            }
            Console.WriteLine("Destroy " + obj.name + " " + obj.GetType().Name + " after " + t + " s");
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public bool active = true;

        public Transform transform;

        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Vector3 eulerAngles;

        /// <summary>
        /// Unity keeps eulerAngles within 0 to 360 and honours relativeTo; this stub adds axis
        /// times angle to each value and ignores relativeTo.
        /// </summary>
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
        }
    }

    public class Collider : Component
    {
    }

    public class Camera : Component
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animation : Component
    {
        public void Play(string animation)
        {
            Console.WriteLine("Play " + animation + " on " + name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("PlayClipAtPoint " + clip.name + " at " + position);
        }
    }

    public class GUISkin : Object
    {
        private Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

        public GUIStyle GetStyle(string styleName)
        {
            if (!styles.ContainsKey(styleName))
            {
                styles[styleName] = new GUIStyle();
            }
            return styles[styleName];
        }
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("Label " + position + " " + style.alignment + ": " + text);
        }
    }

    public struct Rect
    {
        public float x;

        public float y;

        public float width;

        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public static readonly Vector3 up = new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Unity prints each value with fixed decimals; the tests' expected strings depend on this
        /// raw float form.
        /// </summary>
        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public enum Space
    {
        World
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int width;
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
