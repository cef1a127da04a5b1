// Stand-in for the Unity engine (not the engine itself): the frame loop that the host calls. These
// members are not the engine's public API; they keep the live objects, send the engine's messages
// by name, run coroutines on simulated time, load the scenes and prefabs that the host registers,
// and report what was written, drawn, played and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;

        private static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<Component> toStart = new List<Component>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly Dictionary<Component, string> written = new Dictionary<Component, string>();
        private static readonly Dictionary<Component, string> shown = new Dictionary<Component, string>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static bool makingPrefab;
        private static long frame;
        private static string lastDrawn = string.Empty;
        internal static readonly List<string> drawn = new List<string>();
        internal static string pendingScene;
        internal static string pressedButton;

        public static Action<string> Logged;
        public static Action<string> Played;
        public static Action<string> SceneLoaded;
        public static Action<Component, string> TextChanged;
        public static Action<IList<string>> Drew;

        public static IEnumerable<GameObject> Live()
        {
            return objects.Where(g => !g.destroyed).ToList();
        }

        internal static IEnumerable<GameObject> Hierarchy(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToList())
            {
                foreach (GameObject g in Hierarchy(child.gameObject))
                {
                    yield return g;
                }
            }
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Builds a prefab: a template that is not live and gets no messages until it is copied.
        public static GameObject RegisterPrefab(string name, Action<GameObject> fill)
        {
            bool outer = makingPrefab;
            makingPrefab = true;
            try
            {
                GameObject prefab = new GameObject(name);
                fill?.Invoke(prefab);
                prefabs[name] = prefab;
                return prefab;
            }
            finally
            {
                makingPrefab = outer;
            }
        }

        internal static void Register(GameObject go)
        {
            if (!makingPrefab)
            {
                objects.Add(go);
            }
        }

        private static bool IsLive(GameObject go)
        {
            return !go.destroyed && objects.Contains(go);
        }

        internal static void Added(Component component)
        {
            if (IsLive(component.gameObject))
            {
                Call(component, "Awake");
                Call(component, "OnEnable");
                toStart.Add(component);
            }
        }

        internal static GameObject Copy(GameObject source, Vector3 position, Quaternion rotation)
        {
            Dictionary<object, Object> map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = Clone(source, null, map, source.name + "(Clone)");
            root.transform.position = position;
            root.transform.rotation = rotation;
            foreach (Component copy in map.Values.OfType<Component>())
            {
                for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(copy);
                        if (value != null && map.TryGetValue(value, out Object replacement))
                        {
                            field.SetValue(copy, replacement);
                        }
                    }
                }
            }
            foreach (GameObject g in Hierarchy(root).ToList())
            {
                foreach (Component c in g.components.Where(c => !(c is Transform)).ToList())
                {
                    Added(c);
                }
            }
            return root;
        }

        private static GameObject Clone(GameObject source, Transform parent, Dictionary<object, Object> map, string name)
        {
            GameObject copy = new GameObject(name);
            copy.tag = source.tag;
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                Component c = (Component)component.ShallowCopy();
                c.gameObject = copy;
                copy.components.Add(c);
                map[component] = c;
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, copy.transform, map, child.gameObject.name);
            }
            return copy;
        }

        private static MethodInfo Method(Type type, string name, int arguments)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
                }
                methods[(type, name)] = method;
            }
            return method;
        }

        // Calls the message on the component, private or public; a script's exception is logged and play goes on.
        private static bool Call(Component component, string name, params object[] args)
        {
            MethodInfo method = Method(component.GetType(), name, args.Length);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(component, args);
            }
            catch (TargetInvocationException e)
            {
                ReportException(e.InnerException);
            }
            return true;
        }

        public static bool Handles(GameObject target, string name, int arguments)
        {
            return target.components.Any(c => Method(c.GetType(), name, arguments) != null);
        }

        // The engine writes the saved preferences when the program quits.
        public static void Quit()
        {
            PlayerPrefs.Save();
        }

        // Sends a message to every component of the object; true when one of them has it.
        public static bool Send(GameObject target, string name, params object[] args)
        {
            bool found = false;
            foreach (Component component in target.components.ToList())
            {
                found |= Call(component, name, args);
            }
            return found;
        }

        private static void ReportException(Exception e)
        {
            // Only the exception's type, its message and the first line of its stack trace are
            // logged, whereas Unity logs the whole stack trace.
            string where = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Report(Logged, "Exception: " + e.GetType().Name + ": " + e.Message + (where == null ? string.Empty : " " + where));
        }

        internal static void Report(Action<string> channel, string text)
        {
            channel?.Invoke(text);
        }

        // A text is reported at the end of the frame when it differs from what was shown before.
        internal static string Written(Component component, string value)
        {
            written[component] = value;
            return value;
        }

        private static void ReportTexts()
        {
            foreach (KeyValuePair<Component, string> text in written.ToList())
            {
                if (IsLive(text.Key.gameObject) && (!(text.Key is Behaviour b) || b.enabled) && (!shown.TryGetValue(text.Key, out string before) || before != text.Value))
                {
                    shown[text.Key] = text.Value;
                    TextChanged?.Invoke(text.Key, text.Value);
                }
            }
            written.Clear();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        private static void Advance(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                ReportException(e);
                coroutine.done = true;
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            // Anything yielded other than WaitForSeconds, including a nested coroutine, resumes in
            // the next frame. Unity instead waits for a yielded coroutine to finish.
            coroutine.resumeAt = Time.time + (wait == null ? Step / 2 : wait.seconds);
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj != null)
            {
                toDestroy.Add(obj);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                foreach (GameObject g in Hierarchy(go).ToList())
                {
                    foreach (Component c in g.components.ToList())
                    {
                        DestroyNow(c);
                    }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component component)
            {
                if (!(component is Behaviour b) || b.enabled)
                {
                    // Destroying sends only OnDisable. Unity also sends OnDestroy, which no script
                    // receives here.
                    Call(component, "OnDisable");
                }
                component.destroyed = true;
                if (!(component is Transform))
                {
                    component.gameObject.components.Remove(component);
                }
            }
            else
            {
                obj.destroyed = true;
            }
        }

        // Destroys every object not kept by DontDestroyOnLoad and builds the named scene.
        public static void LoadScene(string name)
        {
            pendingScene = null;
            if (!scenes.TryGetValue(name, out Action build))
            {
                Report(Logged, "Error: Level '" + name + "' couldn't be loaded");
                return;
            }
            foreach (GameObject g in Live().Where(g => g.transform.parent == null && !g.keepOnLoad))
            {
                DestroyNow(g);
            }
            Report(SceneLoaded, name);
            build();
        }

        private static IEnumerable<Component> Active()
        {
            return Live().SelectMany(g => g.components.ToList())
                .Where(c => !c.destroyed && !(c is Transform) && (!(c is Behaviour b) || b.enabled)).ToList();
        }

        // One frame: Start, FixedUpdate, Update, coroutines, OnGUI, then destroys and scene loads.
        public static void Frame()
        {
            frame++;
            // Each frame is exactly Step long, and FixedUpdate runs exactly once per frame. Unity
            // runs FixedUpdate on its own fixed timestep, zero or several times per rendered
            // frame.
            Time.time = (float)(frame * (double)Step);
            List<Component> starting = toStart.ToList();
            toStart.Clear();
            foreach (Component c in starting.Where(c => !c.destroyed))
            {
                Call(c, "Start");
            }
            foreach (Component c in Active())
            {
                Call(c, "FixedUpdate");
            }
            foreach (Component c in Active())
            {
                Call(c, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.owner.destroyed || coroutine.owner.gameObject.destroyed)
                {
                    coroutine.done = true;
                }
                else if (!coroutine.done && coroutine.resumeAt <= Time.time + 0.0001f)
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
            drawn.Clear();
            foreach (Component c in Active())
            {
                Call(c, "OnGUI");
            }
            string now = string.Join("\n", drawn);
            if (now != lastDrawn)
            {
                lastDrawn = now;
                Drew?.Invoke(drawn.ToList());
            }
            // A Destroy made while objects are being destroyed (in OnDisable) takes effect in this pass too.
            while (toDestroy.Count > 0)
            {
                Object obj = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
            if (pendingScene != null)
            {
                LoadScene(pendingScene);
            }
            ReportTexts();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
            {
                Frame();
            }
        }

        // Presses the on-screen button with this caption in the next frame; false when none was drawn.
        public static bool Press(string caption)
        {
            pressedButton = caption;
            Frame();
            bool pressed = pressedButton == null;
            pressedButton = null;
            return pressed;
        }

        // Puts the mouse over a world point, as seen by the main camera.
        public static void MouseOver(Vector3 world)
        {
            Vector3 eye = Camera.main == null ? new Vector3(0f, 0f, 0f) : Camera.main.transform.position;
            Input.mousePosition = new Vector3((world.x - eye.x) / Camera.UnitsPerPixel + Screen.width / 2f,
                (world.y - eye.y) / Camera.UnitsPerPixel + Screen.height / 2f, 0f);
        }

        // Empties the world for a fresh start: every live object is destroyed and all state cleared.
        public static void Reset(int seed)
        {
            foreach (GameObject g in Live().Where(g => g.transform.parent == null))
            {
                DestroyNow(g);
            }
            objects.Clear();
            prefabs.Clear();
            scenes.Clear();
            toStart.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            drawn.Clear();
            written.Clear();
            shown.Clear();
            lastDrawn = string.Empty;
            pendingScene = null;
            pressedButton = null;
            frame = 0;
            Time.time = 0f;
            PlayerPrefs.Reload();
            Random.generator = new System.Random(seed);
        }
    }
}
