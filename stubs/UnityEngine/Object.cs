// Stand-in for the Unity engine, not Unity itself: objects, components and behaviours.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies the object with its components, at the position and rotation given.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here; Unity's Instantiate also accepts a component,
            // which this cast rejects.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Console.WriteLine("instantiated " + copy.name + " at " + position);
            return copy;
        }

        // The object is gone at the end of the frame.
        public static void Destroy(GameObject obj)
        {
            // Unity's Destroy accepts any Object and an optional delay and prints nothing; this
            // one takes only a GameObject and writes a line.
            obj.destroyed = true;
            Console.WriteLine("destroyed " + obj.name);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            Component clone = (Component)MemberwiseClone();
            clone.started = false;
            return clone;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        // No parenting here: the local position is the position.
        public Vector3 localPosition { get { return position; } set { position = value; } }
    }
}
