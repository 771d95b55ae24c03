// Stand-in for the Unity engine: not Unity. The frame loop that runs the game's MonoBehaviours:
// lifecycle calls, coroutines, Invoke and scene loading through a builder that the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Builds the scene asked for by name or build index; set by the host.</summary>
        public static Action<string> sceneBuilder;
        public static float frameTime = 0.1f;
        public static bool quit;
        public static string sceneName;
        internal static bool building;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static string pendingScene;

        public static void LoadScene(string name)
        {
            // Old objects are dropped with no OnDisable or OnDestroy, and the new scene is built,
            // awoken and started within this call; Unity runs those callbacks and completes a load
            // in the next frame.
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            EventSystem.current = new EventSystem();
            sceneName = name;
            building = true;
            try
            {
                sceneBuilder(name);
            }
            finally
            {
                building = false;
            }
            foreach (MonoBehaviour b in behaviours())
            {
                if (b.isActiveAndEnabled)
                {
                    enable(b);
                }
            }
            start();
        }

        /// <summary>Calls Start on the active behaviours that have not started yet.</summary>
        static void start()
        {
            foreach (MonoBehaviour b in behaviours().Where(b => b.isActiveAndEnabled && !b.started))
            {
                b.started = true;
                call(b, "Start");
            }
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        /// <summary>Runs one frame: Start, Update, Invoke, coroutines, end of frame, then a scene load.</summary>
        public static void Frame()
        {
            Time.deltaTime = frameTime;
            Time.time += frameTime;
            Time.frameCount++;
            start();
            foreach (MonoBehaviour b in behaviours().Where(b => b.isActiveAndEnabled))
            {
                call(b, "Update");
            }
            foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (!due.owner.destroyed)
                {
                    call(due.owner, due.method);
                }
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!(c.waiting is WaitForEndOfFrame) && ready(c))
                {
                    step(c);
                }
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.waiting is WaitForEndOfFrame)
                {
                    step(c);
                }
            }
            Input.down.Clear();
            Input.inputString = "";
            Input.scroll = 0f;
            Input.mouseDown = false;
            Input.mouseHeld = false;
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        /// <summary>Runs frames until the given seconds of game time have passed.</summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - frameTime / 2 && !quit)
            {
                Frame();
            }
        }

        /// <summary>Holds the keys down and the typed characters for the next frame.</summary>
        public static void Press(IEnumerable<KeyCode> keys, string chars = "")
        {
            Input.down.UnionWith(keys);
            Input.inputString = chars;
        }

        /// <summary>Moves the pointer; the wheel and the left button are held for the next frame.</summary>
        public static void Mouse(float x, float y, float scroll = 0f, bool down = false, bool held = false)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            Input.scroll = scroll;
            Input.mouseDown = down;
            Input.mouseHeld = held;
        }

        /// <summary>Finds an object by its slash path of names, inactive ones included.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            GameObject found = objects.FirstOrDefault(o => o.transform.parent == null && o.name == names[0]);
            for (int i = 1; i < names.Length && found != null; i++)
            {
                found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(o => o.name == names[i]);
            }
            return found;
        }

        public static void Report(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
        }

        static List<MonoBehaviour> behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void register(GameObject o)
        {
            objects.Add(o);
        }

        internal static void call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(b, null);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static void enable(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                call(b, "Awake");
            }
            call(b, "OnEnable");
        }

        /// <summary>Calls OnEnable or OnDisable on the behaviours below root whose state the change turns.</summary>
        internal static void changeActive(GameObject root, Action change)
        {
            List<MonoBehaviour> below = root.transform.GetComponentsInChildren().ToList();
            List<bool> before = below.Select(b => b.isActiveAndEnabled).ToList();
            change();
            if (building)
            {
                return;
            }
            for (int i = 0; i < below.Count; i++)
            {
                bool now = below[i].isActiveAndEnabled;
                if (now && !before[i])
                {
                    enable(below[i]);
                }
                else if (!now && before[i])
                {
                    call(below[i], "OnDisable");
                    if (!below[i].gameObject.activeInHierarchy)
                    {
                        coroutines.RemoveAll(c => c.owner == below[i]);
                    }
                }
            }
        }

        internal static void destroy(GameObject o)
        {
            foreach (Transform child in o.transform.children.ToList())
            {
                destroy(child.gameObject);
            }
            // Neither OnDisable nor OnDestroy runs for the object or its children, unlike Unity,
            // which calls both as it removes them.
            o.destroyed = true;
            o.transform.parent = null;
            objects.Remove(o);
            coroutines.RemoveAll(c => c.owner.gameObject == o);
        }

        internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            step(c);
            return c;
        }

        internal static void stopCoroutine(Coroutine c)
        {
            coroutines.Remove(c);
        }

        internal static void invoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add((owner, method, Time.time + time));
        }

        static bool ready(Coroutine c)
        {
            switch (c.waiting)
            {
                case WaitForSeconds w:
                    return Time.time >= c.since + w.seconds - frameTime / 2;
                case WaitForSecondsRealtime w:
                    // Counts the game time that Frame advances, the same clock as WaitForSeconds,
                    // whereas Unity's WaitForSecondsRealtime counts unscaled wall-clock time.
                    return Time.time >= c.since + w.seconds - frameTime / 2;
                default:
                    // Any other yielded value, null or an AsyncOperation alike, resumes on the
                    // next frame, without the wait for the operation to finish that Unity makes.
                    return Time.frameCount > c.sinceFrame;
            }
        }

        static void step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(c);
                return;
            }
            c.waiting = c.routine.Current;
            c.since = Time.time;
            c.sinceFrame = Time.frameCount;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waiting;
        internal float since;
        internal int sinceFrame;
    }
}
