// Stand-in for the Unity engine, not Unity itself: input, time, saved settings, scene loading and the
// frame loop, which the host drives in place of the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        internal static Vector2[] touches = new Vector2[0];

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return new Touch { position = touches[index] };
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    // Kept in memory for the run; a missing key reads 0.
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // The named scene replaces the current one at the end of the frame.
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }
    }

    // For the host only: it builds each scene's objects and runs the frames.
    public static class Engine
    {
        public static Action<string> buildScene;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLevel;

        // Start once on each new behaviour, then Update on every live one in creation order, then the end of the frame.
        public static void Frame(float deltaTime, params Vector2[] touches)
        {
            Time.deltaTime = deltaTime;
            Input.touches = touches;
            List<Component> behaviours = new List<Component>();
            foreach (GameObject o in objects)
            {
                behaviours.AddRange(o.components.FindAll(c => c is MonoBehaviour));
            }
            foreach (Component behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (Component behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            objects.RemoveAll(o => o.destroyed);
            if (pendingLevel != null)
            {
                objects.Clear();
                Application.loadedLevelName = pendingLevel;
                pendingLevel = null;
                Console.WriteLine("loaded scene " + Application.loadedLevelName);
                buildScene(Application.loadedLevelName);
            }
        }

        // Unity calls these private methods by name.
        private static void Call(Component behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}
