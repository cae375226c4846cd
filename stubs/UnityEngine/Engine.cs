// Stand-in for the Unity 4 engine's own loop, not the engine itself: the scene list, frames,
// script messages, coroutines and the contacts that the host starts and ends (no physics runs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        public static int loads;
        internal static readonly List<string> sceneNames = new List<string>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        internal static int loadedLevel;
        internal static string levelToLoad;
        internal static Touch[] touches = new Touch[0];
        internal static KeyCode key;
        static readonly List<Action> builders = new List<Action>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Touching> contacts = new List<Touching>();
        static List<MonoBehaviour> sleeping;
        static float time;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        class Touching
        {
            public GameObject first;
            public GameObject second;
            public bool entered;
            public bool ended;
        }

        public static void AddScene(string name, Action builder)
        {
            sceneNames.Add(name);
            builders.Add(builder);
        }

        /// <summary>
        /// Destroys every object not kept, runs the scene's builder, then wakes its scripts in the
        /// order they were made.
        /// </summary>
        public static void Load(string name)
        {
            destroying.AddRange(objects.FindAll(o => !o.kept));
            Flush();
            loadedLevel = sceneNames.IndexOf(name);
            loads++;
            sleeping = new List<MonoBehaviour>();
            builders[loadedLevel]();
            List<MonoBehaviour> woken = sleeping;
            sleeping = null;
            woken.ForEach(Wake);
            Flush();
        }

        /// <summary>
        /// One frame: contacts, then Start and Update, then coroutines, then destroys and a load.
        /// </summary>
        public static void Frame(float deltaTime, KeyCode key, params Touch[] touches)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Engine.key = key;
            Engine.touches = touches;
            foreach (Touching contact in contacts.ToArray())
            {
                Step(contact);
            }
            foreach (MonoBehaviour script in scripts.ToArray())
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
                Send(script, "Update", null);
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (time + 0.001f >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
            Flush();
            if (levelToLoad != null)
            {
                string name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        /// <summary>
        /// Starts or ends a contact between two objects; the messages follow in the next frame.
        /// </summary>
        public static void Contact(GameObject first, GameObject second, bool touching)
        {
            if (touching)
            {
                contacts.Add(new Touching { first = first, second = second });
            }
            else
            {
                contacts.FindAll(c => c.first == first && c.second == second).ForEach(c => c.ended = true);
            }
        }

        internal static void Wake(MonoBehaviour script)
        {
            if (sleeping != null)
            {
                sleeping.Add(script);
                return;
            }
            scripts.Add(script);
            Send(script, "Awake", null);
        }

        internal static void Step(Routine routine)
        {
            bool more = false;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            routines.Remove(routine);
            if (more)
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                // Any yielded value other than WaitForSeconds, a nested IEnumerator included,
                // resumes the routine in the next frame here, unlike Unity, which runs a yielded
                // IEnumerator to its end first.
                routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
                routines.Add(routine);
            }
        }

        static void Step(Touching contact)
        {
            if (contact.first.destroyed || contact.second.destroyed || (contact.ended && !contact.entered))
            {
                contacts.Remove(contact);
                return;
            }
            string kind = contact.ended ? "Exit" : contact.entered ? "Stay" : "Enter";
            contact.entered = true;
            if (contact.ended)
            {
                contacts.Remove(contact);
            }
            Collider2D first = contact.first.GetComponent<Collider2D>();
            Collider2D second = contact.second.GetComponent<Collider2D>();
            // Messages go out whether or not either object has a Rigidbody2D, unlike Unity, where
            // a 2D contact with no Rigidbody2D on either side sends none.
            bool trigger = (first != null && first.isTrigger) || (second != null && second.isTrigger);
            Tell(contact.first, contact.second, second, trigger, kind);
            Tell(contact.second, contact.first, first, trigger, kind);
        }

        static void Tell(GameObject self, GameObject other, Collider2D otherCollider, bool trigger, string kind)
        {
            object argument = trigger ? (object)otherCollider : new Collision2D { gameObject = other };
            foreach (MonoBehaviour script in self.components.FindAll(c => c is MonoBehaviour))
            {
                Send(script, (trigger ? "OnTrigger" : "OnCollision") + kind + "2D", argument);
            }
        }

        /// <summary>
        /// Calls a script's message method, public or not, if it has one; an exception is logged and
        /// the frame goes on.
        /// </summary>
        static void Send(MonoBehaviour script, string message, object argument)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        static void Flush()
        {
            foreach (GameObject gameObject in destroying)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            destroying.Clear();
            scripts.RemoveAll(s => s.gameObject.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
        }
    }
}
