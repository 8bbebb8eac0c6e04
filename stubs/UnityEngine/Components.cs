// Stand-in for the Unity engine, not Unity itself: the built-in components and assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Component
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public static class Physics2D
    {
        // The first live collider, in creation order, whose circle holds the point; null if none does.
        public static Collider2D OverlapPoint(Vector2 point)
        {
            foreach (GameObject o in Engine.objects)
            {
                CircleCollider2D circle = o.GetComponent<CircleCollider2D>();
                Vector3 centre = o.transform.position;
                if (circle != null && Vector3.Distance(new Vector3(point.x, point.y, 0), new Vector3(centre.x, centre.y, 0)) <= circle.radius)
                {
                    return circle;
                }
            }
            return null;
        }
    }

    public class Camera : Component
    {
        // The first live camera.
        public static Camera main
        {
            get
            {
                GameObject holder = Engine.objects.Find(o => o.GetComponent<Camera>() != null);
                return holder == null ? null : holder.GetComponent<Camera>();
            }
        }

        // Screen point (0, 0) is the camera's centre and one screen unit is one world unit; z is added to the camera's z.
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + point.x, centre.y + point.y, centre.z + point.z);
        }
    }

    public class Animator : Component
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            object value;
            return parameters.TryGetValue(name, out value) && (bool)value;
        }
    }

    public class AudioSource : Component
    {
        // Nothing is heard: the sound is written to the console.
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("sound " + clip.name);
        }

        public void Stop()
        {
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }
}
