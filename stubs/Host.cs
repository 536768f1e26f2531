// Stand-in for the engine's player loop and services. Host is the host's side (scene builders and
// loading, frames, input, taps, triggers, the log); beside it Time, Debug, Input, PlayerPrefs,
// Application, SceneManager, Resources, TextAsset and the colliders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Host runs a simplified engine player loop for tests. Scene builders are registered by index
    /// and name. LoadScene destroys the previous scene's root objects, runs the builder and fills
    /// any still-null serialized engine references with blank placeholders. Step advances the
    /// clocks and calls Start, FixedUpdate, Update, invokes, coroutines and LateUpdate on live
    /// components through cached reflection, then applies due destroys and any requested or async
    /// scene load at the end of the frame. Input, taps, triggers and messages are injected as
    /// static state, shared with Time, Input and Debug, which Reset clears between tests.
    /// </summary>
    public static class Host
    {
        // ---- the host's surface ----

        public static List<string> Errors { get; } = new List<string>();
        public static List<string> Log { get; } = new List<string>();
        public static List<string> OpenedUrls { get; } = new List<string>();
        public static bool QuitCalled { get; set; }

        public static Vector3 MousePosition { get; set; }
        public static Touch[] Touches { get; set; } = new Touch[0];

        public static void Register(int index, string name, Action build)
        {
            scenes[index] = (name, build);
            sceneIndex[name] = index;
        }

        public static void LoadScene(int index) => LoadNow(index);
        public static void LoadScene(string name) => LoadNow(name);

        // One frame: time, Start, FixedUpdate, Update, invokes, coroutines, LateUpdate, destroys, a scene load.
        public static void Step(float seconds = 1f / 30f)
        {
            delta = seconds * Time.timeScale;
            now += delta;
            sinceLoad += delta;
            real += seconds;
            frame++;

            foreach (var c in components.ToArray())
            {
                if (c.wasStarted || !c.wasAwoken || !Live(c)) continue;
                c.wasStarted = true;
                if (Call(c, "Start") is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e, null);
            }
            // FixedUpdate runs exactly once per Step, whatever Time.fixedDeltaTime is. Unity
            // instead runs it zero or more times per frame to keep a fixed physics step.
            Each("FixedUpdate");
            Each("Update");
            RunInvokes();
            RunCoroutines();
            Each("LateUpdate");

            foreach (var d in pendingDestroys.ToArray())
                if (d.due <= now + Eps) { pendingDestroys.Remove(d); DestroyNow(d.obj, true); }
            Sweep();

            if (pendingScene == null)
                foreach (var op in asyncOps) if (op.allowSceneActivation) { pendingScene = op.scene; break; }
            if (pendingScene != null) LoadNow(pendingScene);

            keysDown.Clear(); keysUp.Clear();
            foreach (var k in keysPulsed) keysHeld.Remove(k);
            keysPulsed.Clear();
            Array.Clear(mouseDown); Array.Clear(mouseUp);
        }

        public static void Run(float seconds, float step = 1f / 30f)
        {
            int n = Math.Max(1, (int)Math.Ceiling(seconds / step - 1e-4));
            for (int i = 0; i < n; i++) Step(step);
        }

        public static void Focus(bool focus) => SendAll("OnApplicationFocus", focus);

        // What the Java activity's UnitySendMessage does: calls method(arg) on the active object of that name.
        public static void UnitySendMessage(string objectName, string methodName, string arg)
        {
            var go = GameObject.Find(objectName);
            if (go is null) Debug.LogError($"UnitySendMessage: no active object '{objectName}'");
            else Send(go, methodName, arg, true, true);
        }

        // For tests: forget every object (no callbacks), coroutine, invoke, pending load, input, time and log,
        // and put back the engine's statics (screen size, volume, ambient light, captures, microphone, store).
        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); components.Clear(); sceneAdded.Clear();
            foreach (var co in coroutines) co.done = true;
            coroutines.Clear(); invokes.Clear(); pendingDestroys.Clear(); asyncOps.Clear();
            pendingScene = null; loading = false;
            now = sinceLoad = real = 0; delta = 0; frame = 0;
            Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f;
            activeScene = default; Application.loadedLevel = 0;
            keysHeld.Clear(); keysDown.Clear(); keysUp.Clear(); keysPulsed.Clear();
            Array.Clear(mouseHeld); Array.Clear(mouseDown); Array.Clear(mouseUp);
            MousePosition = Vector3.zero; Touches = new Touch[0];
            Errors.Clear(); Log.Clear(); OpenedUrls.Clear(); QuitCalled = false;
            Screen.SetResolution(1080, 1920, false); AudioListener.volume = 1f; RenderSettings.ambientIntensity = 1f;
            ScreenCapture.Captured.Clear(); Microphone.End(null);
            Purchasing.UnityPurchasing.Prices.Clear(); Purchasing.UnityPurchasing.payNext = false;
        }

        // ---- input ----

        public static void KeyDown(KeyCode key) { keysDown.Add(key); keysHeld.Add(key); keysPulsed.Add(key); }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held && keysHeld.Add(key)) keysDown.Add(key);
            else if (!held && keysHeld.Remove(key)) keysUp.Add(key);
        }

        public static void SetMouseButton(int button, bool held)
        {
            if (held && !mouseHeld[button]) mouseDown[button] = true;
            if (!held && mouseHeld[button]) mouseUp[button] = true;
            mouseHeld[button] = held;
        }

        // A player's tap on an object: OnMouseDown, OnMouseUp, OnMouseUpAsButton on its scripts.
        public static void Tap(GameObject target)
        {
            if (!Reachable(target, "Tap")) return;
            Send(target, "OnMouseDown", null, false, false);
            Send(target, "OnMouseUp", null, false, false);
            Send(target, "OnMouseUpAsButton", null, false, false);
        }

        public static void MouseDown(GameObject target) { if (Reachable(target, "MouseDown")) Send(target, "OnMouseDown", null, false, false); }
        public static void MouseDrag(GameObject target) { if (Reachable(target, "MouseDrag")) Send(target, "OnMouseDrag", null, false, false); }
        public static void MouseUp(GameObject target) { if (Reachable(target, "MouseUp")) Send(target, "OnMouseUp", null, false, false); }

        // Sends a trigger or collision message to target about other: a Collider2D for 2D triggers, a
        // Collision2D for 2D collisions, a Collider for 3D ones (the collider is added when missing).
        public static void Trigger(GameObject target, GameObject other, string message = "OnTriggerEnter2D")
        {
            object arg;
            if (message.Contains("2D"))
            {
                var col = other.GetComponent<Collider2D>() ?? (Collider2D)other.AddComponent(typeof(Collider2D));
                arg = message.Contains("Collision") ? new Collision2D { gameObject = other } : col;
            }
            else arg = other.GetComponent<Collider>() ?? (Collider)other.AddComponent(typeof(Collider));
            Send(target, message, arg, true, false);
        }

        static bool Reachable(GameObject go, string what)
        {
            if (go && go.activeInHierarchy) return true;
            Debug.Log($"{what} on {(go ? go.name : "null")} ignored: the object is not active");
            return false;
        }

        // ---- state ----

        internal sealed class InvokeEntry { public MonoBehaviour target; public string method; public double due; public float rate; }

        internal const double Eps = 1e-4;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();
        internal static double now, sinceLoad, real;
        internal static float delta;
        internal static int frame;
        internal static Scene activeScene;
        internal static object pendingScene;

        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(),
            keysUp = new HashSet<KeyCode>(), keysPulsed = new HashSet<KeyCode>();
        internal static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];

        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<string, int> sceneIndex = new Dictionary<string, int>();
        static readonly List<Component> sceneAdded = new List<Component>();
        static bool loading;
        static readonly Assembly engine = typeof(Object).Assembly;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        // ---- scenes ----

        static void LoadNow(object scene)
        {
            pendingScene = null;
            asyncOps.Clear();
            int index = -1;
            string name = "";
            Action build = null;
            if (scene is int i)
            {
                index = i;
                if (scenes.TryGetValue(i, out var s)) { name = s.name; build = s.build; }
            }
            else
            {
                name = (string)scene;
                if (sceneIndex.TryGetValue(name, out var j)) { index = j; build = scenes[j].build; }
            }

            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.transform.parentT is null && !go.keep) DestroyNow(go, true);
            Sweep();

            activeScene = new Scene { name = name };
            Application.loadedLevel = index;
            sinceLoad = 0;
            if (build == null) Debug.Log($"Scene {scene} has no builder: loaded empty");

            loading = true;
            sceneAdded.Clear();
            try
            {
                try { build?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
                FillPlaceholders();
            }
            finally { loading = false; }
            sceneAdded.Clear();
            foreach (var c in components.ToArray()) Refresh(c);
        }

        internal static void RequestLoad(object scene) => pendingScene = scene;

        // Every serialized reference still null after the builder gets a blank placeholder named after the field.
        static void FillPlaceholders()
        {
            foreach (var c in sceneAdded.ToArray())
            {
                if (c.destroyed || c.GetType().Assembly == engine) continue;
                foreach (var f in SerializedFields(c.GetType()))
                {
                    Type ft = f.FieldType;
                    if (f.GetValue(c) != null || ft.Assembly != engine || ft.IsAbstract) continue;
                    try
                    {
                        object ph = null;
                        if (ft == typeof(GameObject)) { var go = new GameObject(f.Name); go.SetActive(false); ph = go; }
                        else if (typeof(Component).IsAssignableFrom(ft)) ph = new GameObject(f.Name).AddComponent(ft);
                        else if (typeof(Object).IsAssignableFrom(ft)) ph = NewAsset(ft, f.Name);
                        if (ph != null) f.SetValue(c, ph);
                    }
                    catch (Exception) { }
                }
            }
        }

        internal static Object NewAsset(Type type, string name)
        {
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
                        yield return f;
        }

        // The engine's defaults for serialized fields: "" strings, empty arrays and lists, new [Serializable] project classes.
        static void ApplyDefaults(object o, Assembly project, int depth)
        {
            foreach (var f in SerializedFields(o.GetType()))
            {
                if (f.GetValue(o) != null) continue;
                Type ft = f.FieldType;
                object v = null;
                if (ft == typeof(string)) v = "";
                else if (ft.IsArray && ft.GetArrayRank() == 1) v = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                else if (depth < 7 && ft.IsClass && !ft.IsAbstract && (ft.Assembly == project || ft.Assembly == typeof(Object).Assembly) && ft.IsDefined(typeof(SerializableAttribute), false)
                         && !typeof(Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
                {
                    v = Activator.CreateInstance(ft);
                    ApplyDefaults(v, project, depth + 1);
                }
                if (v != null) f.SetValue(o, v);
            }
        }

        // ---- components and messages ----

        internal static void Track(Component c, bool fresh)
        {
            components.Add(c);
            if (loading) sceneAdded.Add(c);
            if (fresh && c.GetType().Assembly != engine) ApplyDefaults(c, c.GetType().Assembly, 0);
        }

        static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        // Brings a component's callbacks in line with its state: Awake once active, OnEnable/OnDisable as it goes live or not.
        internal static void Refresh(Component c)
        {
            if (c.destroyed || c.gameObject is null) return;
            bool active = c.gameObject.activeInHierarchy;
            if (!active && c is MonoBehaviour mb) StopCoroutines(co => co.owner == mb);
            if (loading) return;
            if (active && !c.wasAwoken)
            {
                c.wasAwoken = true;
                Call(c, "Awake");
            }
            bool live = Live(c);
            if (live && !c.wasEnabled) { c.wasEnabled = true; Call(c, "OnEnable"); }
            else if (!live && c.wasEnabled) { c.wasEnabled = false; Call(c, "OnDisable"); }
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (var c in go.components.ToArray()) Refresh(c);
            foreach (var ch in go.transform.children.ToArray()) RefreshTree(ch.gameObject);
        }

        static void Each(string message)
        {
            foreach (var c in components.ToArray())
                if (c.wasStarted && Live(c)) Call(c, message);
        }

        static void SendAll(string message, object arg)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed && c.gameObject.activeInHierarchy)
                {
                    var m = FindMethod(c.GetType(), message, 1);
                    if (m != null) Call(c, m, new[] { arg });
                }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out var found)) return found;
            for (var t = type; t != null && found == null && t != typeof(Object); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argc) { found = m; break; }
            methods[(type, name, argc)] = found;
            return found;
        }

        static object Call(Component c, string name)
        {
            var m = FindMethod(c.GetType(), name, 0);
            return m == null ? null : Call(c, m, null);
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        // SendMessage: calls the method of that name (0 or 1 parameter, private too) on every script of the active object.
        internal static void Send(GameObject go, string name, object value, bool hasValue, bool requireReceiver)
        {
            if (!go || !go.activeInHierarchy) return;
            bool received = false;
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                Type t = c.GetType();
                var m = hasValue ? FindMethod(t, name, 1) ?? FindMethod(t, name, 0) : FindMethod(t, name, 0) ?? FindMethod(t, name, 1);
                if (m == null) continue;
                received = true;
                object[] args = null;
                if (m.GetParameters().Length == 1)
                {
                    Type pt = m.GetParameters()[0].ParameterType;
                    args = new[] { hasValue ? value : pt.IsValueType ? Activator.CreateInstance(pt) : null };
                }
                if (Call(c, m, args) is IEnumerator e) StartCoroutine((MonoBehaviour)c, e, null);
            }
            if (!received && requireReceiver) Debug.LogError($"SendMessage {name} has no receiver!");
        }

        // ---- invokes ----

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
            => invokes.Add(new InvokeEntry { target = target, method = method, due = now + time, rate = rate });

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i)) continue;
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (i.due > now + Eps) continue;
                if (i.rate > 0f) i.due += i.rate; else invokes.Remove(i);
                var m = FindMethod(i.target.GetType(), i.method, 0);
                if (m == null) Debug.LogError($"Trying to Invoke method: {i.target.GetType().Name}.{i.method} couldn't be called.");
                else Call(i.target, m, null);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (var co in coroutines) if (which(co)) co.done = true;
            coroutines.RemoveAll(co => co.done);
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { Finish(co); continue; }
                bool ready = co.waitFor != null ? co.waitFor.done : frame >= co.resumeFrame && now + Eps >= co.resumeAt;
                if (ready) Advance(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
        }

        // A coroutine waiting on one that just ended resumes at once.
        static void ResumeWaiting(Coroutine ended)
        {
            foreach (var co in coroutines.ToArray())
                if (!co.done && co.waitFor == ended) Advance(co);
        }

        // Runs the coroutine up to its next yield; a yielded IEnumerator runs first, to its end.
        static void Advance(Coroutine co)
        {
            co.waitFor = null;
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); ResumeWaiting(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
                if (y is Coroutine other) { if (other.done) continue; co.waitFor = other; return; }
                co.resumeFrame = frame + 1;
                co.resumeAt = y is WaitForSeconds w ? now + w.seconds : 0;
                return;
            }
        }

        // ---- destroying ----

        internal static void DestroyNow(Object o, bool callbacks)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject, callbacks);
                foreach (var c in go.components.ToArray()) DestroyComponent(c, callbacks);
                go.destroyed = true;
                go.transform.parentT?.children.Remove(go.transform);
            }
            else if (o is Component c)
            {
                if (c is Transform) { Debug.LogError("Can't destroy Transform component of " + c.name); return; }
                DestroyComponent(c, callbacks);
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c, bool callbacks)
        {
            if (c.destroyed) return;
            if (callbacks)
            {
                if (c.wasEnabled) { c.wasEnabled = false; Call(c, "OnDisable"); }
                if (c.wasAwoken) Call(c, "OnDestroy");
            }
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(co => co.owner == mb);
                invokes.RemoveAll(i => i.target == mb);
            }
        }

        static void Sweep()
        {
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
        }

        // ---- log ----

        internal static void Write(string line, bool error)
        {
            Log.Add(line);
            if (error) Errors.Add(line);
        }
    }

    public class Time
    {
        public static float deltaTime => Host.delta;
        /// <summary>
        /// Returns the last frame's delta unchanged, unlike Unity, which smooths it over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime => Host.delta;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time => (float)Host.now;
        public static float timeSinceLevelLoad => (float)Host.sinceLoad;
        public static float realtimeSinceStartup => (float)Host.real;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount => Host.frame;
    }

    public class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString() ?? "Null", false);
        public static void LogError(object message) => Host.Write("Error: " + (message?.ToString() ?? "Null"), true);
        public static void LogException(Exception exception) => Host.Write("Exception: " + exception, true);
    }

    /// <summary>
    /// Only six keys exist here, unlike Unity's full KeyCode list, and their numeric values are not
    /// Unity's. For example, Mouse0 is 5 here, which is why Input.Mouse subtracts Mouse0 rather
    /// than relying on a fixed number.
    /// </summary>
    public enum KeyCode { Escape, Space, G, M, R, Mouse0 }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        /// <summary>
        /// Carries only the phase, unlike Unity's Touch, which also gives position, fingerId and
        /// more.
        /// </summary>
        public TouchPhase phase { get; set; }
    }

    public class Input
    {
        public static Vector3 mousePosition => Host.MousePosition;
        public static Touch[] touches => Host.Touches ?? new Touch[0];
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// Ignores the axis name and always returns 0, unlike Unity, which reads the configured
        /// input axes.
        /// </summary>
        public static float GetAxis(string axisName) => 0f;

        public static bool GetKey(string name) => Enum.TryParse(name, true, out KeyCode k) && GetKey(k);
        public static bool GetKey(KeyCode key) => Host.keysHeld.Contains(key) || (Mouse(key, out int b) && Host.mouseHeld[b]);
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key) || (Mouse(key, out int b) && Host.mouseDown[b]);
        public static bool GetKeyUp(KeyCode key) => Host.keysUp.Contains(key) || (Mouse(key, out int b) && Host.mouseUp[b]);

        public static bool GetMouseButton(int button) => Host.mouseHeld[button];
        public static bool GetMouseButtonDown(int button) => Host.mouseDown[button];
        public static bool GetMouseButtonUp(int button) => Host.mouseUp[button];

        static bool Mouse(KeyCode key, out int button)
        {
            button = key - KeyCode.Mouse0;
            return button >= 0 && button < 3;
        }
    }

    // int, float and string values; Save writes them to prefs.txt in Application.persistentDataPath,
    // and the first use after start (or after that path changes) reads that file.
    public class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string loadedFrom;

        /// <summary>
        /// Values live in a tab-separated text file under persistentDataPath, unlike Unity, which
        /// on Android keeps them in SharedPreferences.
        /// </summary>
        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (loadedFrom == Application.persistentDataPath) return values;
                loadedFrom = Application.persistentDataPath;
                values.Clear();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else values[key] = v;
                    }
                return values;
            }
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                lines.Add(type + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(v));
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public enum RuntimePlatform { Android }

    // Plays the device: not the editor, on Android.
    public class Application
    {
        /// <summary>
        /// Fixed values, whatever machine runs the tests, unlike Unity, which reports the real
        /// editor state and platform.
        /// </summary>
        public static bool isEditor => false;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "PetGame");
        public static int loadedLevel { get; internal set; }

        public static void OpenURL(string url)
        {
            // Only records and logs the URL, unlike Unity, which opens it in the device's browser.
            Host.OpenedUrls.Add(url);
            Debug.Log("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            // Only sets a flag and logs, unlike Unity, which ends the player; the test process
            // keeps running.
            Host.QuitCalled = true;
            Debug.Log("Application.Quit");
        }

        public static void LoadLevel(int index) => Host.RequestLoad(index);
        public static void LoadLevel(string name) => Host.RequestLoad(name);
        public static AsyncOperation LoadLevelAsync(int index) => new AsyncOperation(index);
    }

    // A scene load that happens at the end of a frame once allowSceneActivation is true.
    public class AsyncOperation
    {
        internal readonly object scene;
        /// <summary>
        /// Has no progress or isDone, unlike Unity's AsyncOperation. The whole load happens at the
        /// end of the first Step in which allowSceneActivation is true.
        /// </summary>
        internal AsyncOperation(object scene) { this.scene = scene; Host.asyncOps.Add(this); }
        public bool allowSceneActivation { get; set; } = true;
    }

    // Resources/<path>.txt in the output folder for a TextAsset; a blank asset of the asked type otherwise.
    public class Resources
    {
        // Untyped, it can't know an art type, so it gives only a TextAsset (null otherwise).
        public static Object Load(string path) => LoadText(path);

        public static Object Load(string path, Type type)
        {
            if (type == typeof(TextAsset)) return LoadText(path);
            // Always returns a fresh blank asset named after the last path segment, even when
            // nothing exists at that path. Unity returns null for a missing asset.
            return Host.NewAsset(type, path.Substring(path.LastIndexOf('/') + 1));
        }

        /// <summary>
        /// Returns a new blank asset named after the file name without its extension, rather than a
        /// real built-in resource.
        /// </summary>
        public static Object GetBuiltinResource(Type type, string path) => Host.NewAsset(type, Path.GetFileNameWithoutExtension(path));

        static TextAsset LoadText(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file)) return null;
            return new TextAsset { name = path.Substring(path.LastIndexOf('/') + 1), text = File.ReadAllText(file) };
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
    }

    public class Collider : Behaviour { }
    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        /// <summary>
        /// Carries only the other object, unlike Unity's Collision2D, which also has contacts,
        /// colliders and relative velocity.
        /// </summary>
        public GameObject gameObject { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        /// <summary>
        /// Holds only the name, unlike Unity's Scene, which also has buildIndex, path and load
        /// state.
        /// </summary>
        public string name { get; internal set; }
    }

    public class SceneManager
    {
        public static Scene GetActiveScene() => Host.activeScene;
        public static void LoadScene(int sceneBuildIndex) => Host.RequestLoad(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Host.RequestLoad(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation(sceneName);
    }
}
