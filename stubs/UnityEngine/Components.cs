// Stand-in for the Unity 4 engine's components and assets, not the engine itself: nothing is drawn,
// heard or simulated; what would change on screen or in the speakers is printed instead.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
        public Font font;
        public TextAnchor anchor;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;

        /// <summary>
        /// Whether a screen point lies in the rectangle centred on the position, the scale in size
        /// (both in viewport units).
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 centre = transform.position;
            Vector3 size = transform.localScale;
            return Mathf.Abs(screenPosition.x / Screen.width - centre.x) <= size.x / 2
                && Mathf.Abs(screenPosition.y / Screen.height - centre.y) <= size.y / 2;
        }
    }

    public class AudioSource : Behaviour
    {
        float level = 1;

        public float volume
        {
            get { return level; }
            set
            {
                if (value != level)
                {
                    Console.WriteLine(gameObject.name + " volume " + value);
                }
                level = value;
            }
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("play " + clip.name + " at volume " + volume);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bool old;
            if (!flags.TryGetValue(name, out old) || old != value)
            {
                Console.WriteLine(gameObject.name + " " + name + " " + value);
            }
            flags[name] = value;
        }
    }

    public class Rigidbody2D : Component
    {
        public void AddForce(Vector2 force)
        {
            Console.WriteLine(gameObject.name + " force " + force);
        }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// A blank placeholder that has only its name.
    /// </summary>
    public class Texture : Object
    {
        public Texture(string name)
        {
            this.name = name;
        }
    }

    public class Font : Object
    {
        public Font(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }
}
