// Stand-in for the game engine's player loop, time, input, scenes, PlayerPrefs, Application, Screen and Debug log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The part of the engine a host drives: its scene list, frames, input and log.
    /// </summary>
    public static class Engine
    {
        class Scheduled
        {
            public MonoBehaviour target;
            public string method;
            public float due, repeat;
        }

        internal interface ITick
        {
            void Tick(float deltaTime);
        }

        public const float FrameTime = 1f / 60f;
        const float FixedStep = 0.02f;

        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Scheduled> invokes = new List<Scheduled>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
        static readonly List<KeyValuePair<long, Action>> later = new List<KeyValuePair<long, Action>>();
        static readonly Dictionary<string, long[]> streaks = new Dictionary<string, long[]>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int pendingScene = -1;
        static bool quitRequested;
        static float fixedAccumulator;
        internal static bool building, inFixedUpdate;
        internal static float time, realtime, frameDelta;
        internal static long frameCount;
        internal static int loadedLevel = -1;
        internal static string loadedLevelName = "";
        internal static string guiPress;
        internal static bool guiPressed;

        /// <summary>Where the log goes as it happens.</summary>
        public static TextWriter Output = Console.Out;

        /// <summary>Every line logged since the last reset, warnings and errors included.</summary>
        public static readonly List<string> Lines = new List<string>();

        public static readonly List<string> Errors = new List<string>();

        /// <summary>What the OnGUI pass of the last frame drew.</summary>
        public static readonly List<string> GuiDrawn = new List<string>();

        /// <summary>The file PlayerPrefs are loaded from and saved to; none when null.</summary>
        public static string PrefsFile;

        public static bool Quitting { get; private set; }

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        /// <summary>Forgets every scene, object, pref, log line and pending call, as a fresh start.</summary>
        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            later.Clear();
            streaks.Clear();
            Lines.Clear();
            Errors.Clear();
            GuiDrawn.Clear();
            PlayerPrefs.ints.Clear();
            Input.Clear();
            pendingScene = -1;
            quitRequested = Quitting = false;
            time = realtime = fixedAccumulator = 0;
            frameDelta = FrameTime;
            Time.timeScale = 1;
            frameCount = 0;
            loadedLevel = -1;
            loadedLevelName = "";
            guiPress = null;
            PrefsFile = null;
            UnityEngine.Advertisements.Advertisement.Reset();
            Heyzap.HZIncentivizedAd.Reset();
        }

        /// <summary>Loads the saved prefs and the first scene.</summary>
        public static void Start()
        {
            PlayerPrefs.Load();
            LoadScene(0);
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !Quitting; i++)
            {
                Frame();
            }
        }

        /// <summary>One frame: scene load, Start, fixed steps with physics, Update, Invoke and
        /// coroutines, animation, OnGUI, then the destroys that are due.</summary>
        public static void Frame()
        {
            if (Quitting)
            {
                return;
            }
            frameCount++;
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadScene(index);
            }
            frameDelta = FrameTime * Time.timeScale;
            realtime += FrameTime;
            time += frameDelta;
            RunStarts();
            fixedAccumulator += frameDelta;
            while (fixedAccumulator >= FixedStep - 1e-5f)
            {
                fixedAccumulator -= FixedStep;
                inFixedUpdate = true;
                CallAll("FixedUpdate");
                inFixedUpdate = false;
                Physics.Step();
            }
            // LateUpdate is never sent, unlike Unity, which calls it on every live behaviour after
            // Update each frame.
            CallAll("Update");
            RunInvokes();
            RunCoroutines();
            foreach (KeyValuePair<long, Action> action in later.ToArray())
            {
                if (action.Key <= frameCount)
                {
                    later.Remove(action);
                    Guard(action.Value, "a stand-in's callback");
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (c is ITick && go.activeInHierarchy && (b == null || b.enabled))
                    {
                        ((ITick)c).Tick(frameDelta);
                    }
                }
            }
            GuiDrawn.Clear();
            // OnGUI is called once a frame, unlike Unity, which calls it once for each GUI event,
            // so at least a layout pass and a repaint pass every frame.
            CallAll("OnGUI");
            foreach (KeyValuePair<float, Object> d in destroys.ToArray())
            {
                if (d.Key <= time + 1e-4f)
                {
                    destroys.Remove(d);
                    DestroyNow(d.Value);
                }
            }
            Input.EndFrame();
            if (quitRequested)
            {
                CallAll("OnApplicationQuit");
                Unload();
                PlayerPrefs.Save();
                Quitting = true;
            }
            EndStreaks(false);
        }

        /// <summary>Prints the counts of lines still repeating.</summary>
        public static void FlushLog() { EndStreaks(true); }

        /// <summary>The live objects, active or not, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects() { return objects; }

        /// <summary>Presses the OnGUI button drawn with this text in the next frame; true when one was pressed.</summary>
        public static bool PressGui(string text)
        {
            guiPress = text;
            guiPressed = false;
            Frame();
            guiPress = null;
            return guiPressed;
        }

        public static void FingerDown(Vector2 position) { Input.Set(TouchPhase.Began, position); }
        public static void FingerMove(Vector2 position) { Input.Set(TouchPhase.Moved, position); }
        public static void FingerUp() { Input.Set(TouchPhase.Ended, Input.mousePosition); }
        public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }
        public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void RequestScene(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingScene = index;
        }

        internal static void RequestScene(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingScene = index;
        }

        internal static void RequestQuit() { quitRequested = true; }

        static void LoadScene(int index)
        {
            Unload();
            loadedLevel = index;
            loadedLevelName = scenes[index].Key;
            building = true;
            try
            {
                scenes[index].Value();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Activate(go);
                }
            }
        }

        /// <summary>The old scene's objects are disabled and destroyed; pending calls go with them.</summary>
        static void Unload()
        {
            foreach (GameObject root in objects.Where(o => o.transform.parent == null).ToArray())
            {
                DestroyNow(root);
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            later.Clear();
        }

        internal static void ActiveChanged(GameObject go, bool before)
        {
            if (building || before == go.activeInHierarchy)
            {
                return;
            }
            if (before)
            {
                Deactivate(go);
            }
            else
            {
                Activate(go);
            }
        }

        static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    Send(mb, "Awake");
                }
                if (!go.activeInHierarchy)
                {
                    return;
                }
                if (mb.enabled && !mb.live && !mb.destroyed)
                {
                    mb.live = true;
                    Send(mb, "OnEnable");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Activate(child.gameObject);
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                coroutines.ForEach(c => c.done |= c.owner == mb);
                if (mb.live)
                {
                    mb.live = false;
                    Send(mb, "OnDisable");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (building || mb == null || !b.gameObject.activeInHierarchy)
            {
                return;
            }
            if (b.enabled && !mb.live)
            {
                mb.live = true;
                Send(mb, "OnEnable");
            }
            else if (!b.enabled && mb.live)
            {
                mb.live = false;
                Send(mb, "OnDisable");
            }
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (building || mb == null || !c.gameObject.activeInHierarchy)
            {
                return;
            }
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled && !mb.live)
            {
                mb.live = true;
                Send(mb, "OnEnable");
            }
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                List<MonoBehaviour> due = new List<MonoBehaviour>();
                foreach (GameObject go in objects.ToArray())
                {
                    due.AddRange(go.components.OfType<MonoBehaviour>().Where(m => m.live && !m.started));
                }
                if (due.Count == 0)
                {
                    return;
                }
                foreach (MonoBehaviour mb in due)
                {
                    if (mb.live && !mb.started)
                    {
                        mb.started = true;
                        object result;
                        if (TrySend(mb, "Start", out result) && result is IEnumerator)
                        {
                            StartCoroutine(mb, (IEnumerator)result);
                        }
                    }
                }
            }
        }

        static void CallAll(string message)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.live && mb.started)
                    {
                        Send(mb, message);
                    }
                }
            }
        }

        /// <summary>Calls a message on every behaviour of the object; false when none has it.</summary>
        internal static bool SendToObject(GameObject go, string message, params object[] args)
        {
            bool found = false;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                object ignored;
                found |= TrySend(mb, message, out ignored, args);
            }
            return found;
        }

        /// <summary>Calls a live behaviour's message, if it has it, with the arguments passed.</summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            object ignored;
            TrySend(mb, message, out ignored, args);
        }

        internal static bool TrySend(MonoBehaviour mb, string message, out object result, params object[] args)
        {
            result = null;
            // A message is matched by its exact number of parameters, so an OnCollisionEnter
            // written without its Collision parameter is never found, unlike Unity, which also
            // calls that form.
            MethodInfo method = FindMethod(mb.GetType(), message, args.Length);
            if (method == null)
            {
                return false;
            }
            try
            {
                result = method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, mb.GetType().Name + "." + message);
            }
            return true;
        }

        /// <summary>Messages are found by name on the class and its bases, private ones too.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            string key = type.FullName + "." + name + "/" + parameters;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            }
            methods[key] = found;
            return found;
        }

        static void Report(Exception e, string where)
        {
            string at = (e.StackTrace ?? "").Split('\n')[0].Trim();
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + where + (at.Length > 0 ? ", " + at : "") + ")");
        }

        static void Guard(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Report(e, where);
            }
        }

        /// <summary>Runs an action on the next frame, after Update.</summary>
        internal static void Later(Action action) { later.Add(new KeyValuePair<long, Action>(frameCount + 1, action)); }

        internal static void Invoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            if (FindMethod(mb.GetType(), method, 0) == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            invokes.Add(new Scheduled { target = mb, method = method, due = time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            invokes.RemoveAll(s => s.target == (object)mb && (method == null || s.method == method));
        }

        /// <summary>Invokes fire on inactive objects too; a destroyed target drops them.</summary>
        static void RunInvokes()
        {
            foreach (Scheduled s in invokes.OrderBy(s => s.due).ToArray())
            {
                if (s.target.destroyed)
                {
                    invokes.Remove(s);
                }
                else if (s.due <= time + 1e-4f && invokes.Contains(s))
                {
                    if (s.repeat < 0)
                    {
                        invokes.Remove(s);
                    }
                    else
                    {
                        s.due += Math.Max(s.repeat, frameDelta);
                    }
                    Send(s.target, s.method);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            if (routine == null)
            {
                return null;
            }
            Coroutine co = new Coroutine { owner = mb };
            co.stack.Push(routine);
            Step(co);
            if (!co.done)
            {
                coroutines.Add(co);
            }
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool moved = false;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e, co.owner.GetType().Name + " coroutine");
                    co.done = true;
                    return;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    co.done = co.stack.Count == 0;
                    continue;
                }
                co.resumeFrame = frameCount + 1;
                if (top.Current is IEnumerator)
                {
                    co.stack.Push((IEnumerator)top.Current);
                    continue;
                }
                co.waitUntil = top.Current is WaitForSeconds ? time + ((WaitForSeconds)top.Current).seconds : 0;
                co.waitFor = top.Current as Coroutine;
                return;
            }
        }

        /// <summary>Coroutines stop with their object's deactivation or destruction.</summary>
        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    coroutines.Remove(co);
                    continue;
                }
                if (frameCount < co.resumeFrame || time < co.waitUntil - 1e-4f || (co.waitFor != null && !co.waitFor.done))
                {
                    continue;
                }
                Step(co);
                if (co.done)
                {
                    coroutines.Remove(co);
                }
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj)
            {
                destroys.Add(new KeyValuePair<float, Object>(time + delay, obj));
            }
        }

        static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.live)
                {
                    mb.live = false;
                    Send(mb, "OnDisable");
                }
                if (mb != null && mb.awoken)
                {
                    Send(mb, "OnDestroy");
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (go.activeInHierarchy)
            {
                Deactivate(go);
            }
            DestroyTree(go);
            if (go.transform.parent != null)
            {
                go.transform.parent.children.Remove(go.transform);
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToArray())
            {
                Send(mb, "OnDestroy");
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        /// <summary>A deep copy of the hierarchy and its components, named "X(Clone)"; references
        /// inside the copied hierarchy point at the copies.</summary>
        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        Object mapped;
                        if (value is Object && map.TryGetValue((Object)value, out mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                        else if (value is Array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                        {
                            Array array = (Array)((Array)value).Clone();
                            for (int i = 0; i < array.Length; i++)
                            {
                                Object item = array.GetValue(i) as Object;
                                if (item != null && map.TryGetValue(item, out mapped))
                                {
                                    array.SetValue(mapped, i);
                                }
                            }
                            f.SetValue(c, array);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (!building)
            {
                Activate(copy);
            }
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name, original.transform is RectTransform ? typeof(RectTransform) : typeof(Transform));
            copy.tag = original.tag;
            copy.activeSelfField = original.activeSelfField;
            map[original] = copy;
            map[original.transform] = copy.transform;
            Transform t = copy.transform;
            t.localPosition = original.transform.localPosition;
            t.localRotation = original.transform.localRotation;
            t.localScale = original.transform.localScale;
            if (parent != null)
            {
                t.Attach(parent);
            }
            foreach (Component c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component clone = (Component)c.ShallowCopy();
                clone.gameObject = copy;
                Behaviour b = clone as Behaviour;
                if (b != null)
                {
                    b.awoken = b.live = b.started = false;
                }
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, t, map);
            }
            return copy;
        }

        internal static void Print(string line)
        {
            Lines.Add(line);
            long[] streak;
            if (streaks.TryGetValue(line, out streak) && streak[1] >= frameCount - 1)
            {
                streak[0]++;
                streak[1] = frameCount;
                return;
            }
            streaks[line] = new long[] { 1, frameCount };
            Output.WriteLine(line);
        }

        /// <summary>A line repeated frame after frame is printed once, then its count when the run of it ends.</summary>
        static void EndStreaks(bool all)
        {
            foreach (KeyValuePair<string, long[]> streak in streaks.ToArray())
            {
                if (all || streak.Value[1] < frameCount)
                {
                    if (streak.Value[0] > 1)
                    {
                        Output.WriteLine("  [" + streak.Value[0] + "x] " + streak.Key);
                    }
                    streaks.Remove(streak.Key);
                }
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float waitUntil;
        internal long resumeFrame;
        internal Coroutine waitFor;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>1/60 s times timeScale per frame; the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get { return Engine.inFixedUpdate ? 0.02f : Engine.frameDelta; } }
        public static float smoothDeltaTime { get { return Engine.frameDelta; } }
        public static float time { get { return Engine.time; } }
        /// <summary>
        /// Advances by 1/60 s each frame whatever the time scale, and stands still between frames,
        /// unlike Unity, which reports wall-clock time since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return Engine.realtime; } }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        None,
        Escape,
        LeftShift,
        Mouse0
    }

    /// <summary>Set by the host each frame; one finger, which also holds mouse button 0.</summary>
    public static class Input
    {
        static bool mouseHeld, mouseDown, mouseUp;
        static Vector3 mousePos = new Vector3(512, 384, 0);
        static readonly List<Touch> touchList = new List<Touch>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get { return mousePos; } }
        public static int touchCount { get { return touchList.Count; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }

        public static Touch GetTouch(int index) { return touchList[index]; }
        /// <summary>
        /// Any button but 0 always reads false, unlike Unity, which also reports the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 ? mouseDown : keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Mouse0 ? mouseUp : keysUp.Contains(key); }

        internal static void Set(TouchPhase phase, Vector2 position)
        {
            Touch touch = touchList.Count > 0 ? touchList[0] : new Touch { position = position };
            touch.deltaPosition = position - touch.position;
            touch.position = position;
            touch.phase = phase;
            touchList.Clear();
            touchList.Add(touch);
            mouseDown = phase == TouchPhase.Began && !mouseHeld;
            mouseUp = phase == TouchPhase.Ended && mouseHeld;
            mouseHeld = phase != TouchPhase.Ended;
            mousePos = position;
        }

        internal static void EndFrame()
        {
            mouseDown = mouseUp = false;
            keysDown.Clear();
            keysUp.Clear();
            if (touchList.Count == 0)
            {
                return;
            }
            Touch touch = touchList[0];
            touchList.Clear();
            if (touch.phase != TouchPhase.Ended)
            {
                touch.phase = TouchPhase.Stationary;
                touch.deltaPosition = new Vector2(0, 0);
                touchList.Add(touch);
            }
        }

        internal static void Clear()
        {
            touchList.Clear();
            keysDown.Clear();
            keysUp.Clear();
            mouseHeld = mouseDown = mouseUp = false;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }

        /// <summary>Every pref, "key=value" a line, as the host shows them.</summary>
        public static IEnumerable<string> All() { return ints.Select(p => p.Key + "=" + p.Value); }

        public static void Save()
        {
            // With PrefsFile null nothing is written, and the prefs last only until Reset, unlike
            // Unity, which keeps them in the device's own store.
            if (Engine.PrefsFile != null)
            {
                File.WriteAllLines(Engine.PrefsFile, All());
            }
        }

        internal static void Load()
        {
            if (Engine.PrefsFile == null || !File.Exists(Engine.PrefsFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(Engine.PrefsFile))
            {
                string[] pair = line.Split('=');
                int value;
                if (pair.Length == 2 && int.TryParse(pair[1], out value))
                {
                    ints[pair[0]] = value;
                }
            }
        }
    }

    public class AsyncOperation { }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }
        public static string loadedLevelName { get { return Engine.loadedLevelName; } }

        public static void LoadLevel(int index) { Engine.RequestScene(index); }
        public static void LoadLevel(string name) { Engine.RequestScene(name); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Engine.RequestScene(name);
            // The operation returned is empty, and the scene loads at the start of the next frame
            // just as with LoadLevel, unlike Unity, whose AsyncOperation reports progress and
            // isDone while the scene loads in the background.
            return new AsyncOperation();
        }

        /// <summary>The current frame still ends; OnApplicationQuit follows, then the host stops.</summary>
        public static void Quit() { Engine.RequestQuit(); }

        /// <summary>
        /// The address is only printed to the log, unlike Unity, which opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("OpenURL: " + url); }
    }

    public enum ScreenOrientation
    {
        AutoRotation
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1024 by 768, unlike Unity, which reports the real window or display
        /// size; orientation and sleepTimeout below are only stored and change nothing.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
        public static ScreenOrientation orientation;
        public static int sleepTimeout;
    }

    public static class Resources
    {
        /// <summary>No art ships, so nothing loads.</summary>
        public static Object Load(string path) { return null; }
    }

    public static class Debug
    {
        /// <summary>
        /// Every call is added to Lines, but text logged again in the same or the next frame is not
        /// printed again; it is counted, and the count is printed when the run ends, unlike Unity,
        /// which writes each call to the log.
        /// </summary>
        public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }

        public static void LogWarning(object message) { Engine.Print("Warning: " + message); }

        public static void LogError(object message)
        {
            Engine.Errors.Add(message.ToString());
            Engine.Print("Error: " + message);
        }

        /// <summary>
        /// Draws nothing, unlike Unity, which shows the line in the Scene view; DrawRay below is
        /// empty too.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
