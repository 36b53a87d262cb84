// Stand-in for Unity's engine: the player loop (lifecycle calls, coroutines, Invoke, Destroy, scene loads, 2D triggers, visibility).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs one frame per Step in a fixed order: pending destroys, then clock and input, Start,
    /// FixedUpdate steps, Update, coroutines, Invoke, LateUpdate, triggers, visibility, OnGUI,
    /// end-of-frame coroutines, timed destroys and a queued scene load. Game callbacks are found by
    /// reflection and called through Call, which logs exceptions and carries on. While deferDepth
    /// is above zero, Awake and OnEnable wait in pending; Flush plays them in creation order once
    /// it is back to zero.
    /// </summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();      // creation order
        internal static readonly List<Component> components = new List<Component>();     // creation order
        internal static readonly List<Component> pending = new List<Component>();        // Awake deferred
        internal static int deferDepth;                                                  // > 0 while a builder or Instantiate runs
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Object> destroyNow = new List<Object>();
        static readonly List<(Object obj, double due)> destroyLater = new List<(Object, double)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<string> sceneOrder = new List<string>();
        internal static string activeScene = "";
        internal static int activeSceneIndex = -1;
        internal static string pendingScene;
        static int eofCounter;
        static double fixedAccumulator;
        static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)>();

        internal enum Wait { NextFrame, Seconds, EndOfFrame, Child }

        internal sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        // ---------------- callbacks found by reflection ----------------
        internal sealed class Callbacks
        {
            public MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnGUI, OnDisable, OnDestroy,
                TriggerEnter, TriggerExit, Visible, Invisible, LevelInt, Level, AppQuit;
        }

        static readonly Dictionary<Type, Callbacks> callbackCache = new Dictionary<Type, Callbacks>();

        internal static Callbacks CallbacksOf(Type t)
        {
            if (callbackCache.TryGetValue(t, out Callbacks cb)) return cb;
            Type[] none = Type.EmptyTypes;
            Type[] col = { typeof(Collider2D) };
            cb = new Callbacks
            {
                Awake = FindMethod(t, "Awake", none),
                OnEnable = FindMethod(t, "OnEnable", none),
                Start = FindMethod(t, "Start", none),
                Update = FindMethod(t, "Update", none),
                FixedUpdate = FindMethod(t, "FixedUpdate", none),
                LateUpdate = FindMethod(t, "LateUpdate", none),
                OnGUI = FindMethod(t, "OnGUI", none),
                OnDisable = FindMethod(t, "OnDisable", none),
                OnDestroy = FindMethod(t, "OnDestroy", none),
                TriggerEnter = FindMethod(t, "OnTriggerEnter2D", col),
                TriggerExit = FindMethod(t, "OnTriggerExit2D", col),
                Visible = FindMethod(t, "OnBecameVisible", none),
                Invisible = FindMethod(t, "OnBecameInvisible", none),
                LevelInt = FindMethod(t, "OnLevelWasLoaded", new[] { typeof(int) }),
                Level = FindMethod(t, "OnLevelWasLoaded", none),
                AppQuit = FindMethod(t, "OnApplicationQuit", none),
            };
            callbackCache[t] = cb;
            return cb;
        }

        internal static Callbacks Cb(Component c) => CallbacksOf(c.GetType());

        /// <summary>An instance method of that name and parameters (any access), most derived first, above the engine's own bases.</summary>
        internal static MethodInfo FindMethod(Type t, string name, Type[] parameters)
        {
            for (Type k = t; k != null && !IsEngineBase(k); k = k.BaseType)
            {
                MethodInfo m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, parameters, null);
                if (m != null && !m.IsGenericMethodDefinition && !m.IsAbstract) return m;
            }
            return null;
        }

        static bool IsEngineBase(Type k) =>
            k == typeof(MonoBehaviour) || k == typeof(Behaviour) || k == typeof(Component) || k == typeof(Object)
            || k == typeof(ScriptableObject) || k == typeof(object);

        internal static object Call(object target, MethodInfo m, params object[] args)
        {
            if (m == null) return null;
            try
            {
                return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Report(e, target.GetType().Name + "." + m.Name);
                return null;
            }
        }

        /// <summary>An exception from game code is logged as an error line, as Unity does, and the frame goes on.</summary>
        internal static void Report(Exception e, string where)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Host.Print("error", $"{e.GetType().Name}: {e.Message} ({where})");
        }

        // ---------------- lifecycle ----------------
        internal static Component NewComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            Cloner.FillDefaults(c, 0);
            return c;
        }

        /// <summary>Brings a component's Awake / OnEnable / OnDisable in line with its object's state.</summary>
        internal static void UpdateState(Component c)
        {
            if (c.destroyed || c.pendingAwake || c.go == null) return;
            GameObject g = c.go;
            if (!g.activeInHierarchy)
            {
                if (c.enabledCalled)
                {
                    c.enabledCalled = false;
                    Call(c, Cb(c).OnDisable);
                }
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                return;
            }
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, Cb(c).Awake);
                if (c.destroyed || !g.activeInHierarchy) return;
            }
            bool on = c.LifecycleEnabled;
            if (on && !c.enabledCalled)
            {
                c.enabledCalled = true;
                Call(c, Cb(c).OnEnable);
            }
            else if (!on && c.enabledCalled)
            {
                c.enabledCalled = false;
                Call(c, Cb(c).OnDisable);
            }
        }

        internal static void RefreshSubtree(GameObject g)
        {
            if (g.destroyed) return;
            foreach (Component c in g.components.ToArray()) UpdateState(c);
            foreach (Transform child in g.transform.children.ToArray()) RefreshSubtree(child.gameObject);
        }

        /// <summary>Runs the deferred Awake / OnEnable calls in creation order (after a builder or Instantiate).</summary>
        internal static void Flush()
        {
            while (deferDepth == 0 && pending.Count > 0)
            {
                Component c = pending[0];
                pending.RemoveAt(0);
                c.pendingAwake = false;
                UpdateState(c);
            }
        }

        // ---------------- destroy ----------------
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (t <= 0f) destroyNow.Add(obj);
            else destroyLater.Add((obj, Time.timeD + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            switch (o)
            {
                case GameObject g: DestroyGameObject(g); break;
                case Transform _:
                    Host.Print("error", "Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    break;
                case Component c: DestroyComponent(c); break;
                default: o.destroyed = true; break;
            }
        }

        static void Collect(GameObject g, List<GameObject> all)
        {
            all.Add(g);
            foreach (Transform child in g.transform.children.ToArray()) Collect(child.gameObject, all);
        }

        static void DestroyGameObject(GameObject g)
        {
            if (g.beingDestroyed) return;
            var all = new List<GameObject>();
            Collect(g, all);
            foreach (GameObject x in all) x.beingDestroyed = true;
            foreach (GameObject x in all)
                foreach (Component c in x.components.ToArray())
                {
                    if (c.destroyed) continue;
                    if (c.enabledCalled)
                    {
                        c.enabledCalled = false;
                        Call(c, Cb(c).OnDisable);
                    }
                    if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                }
            foreach (GameObject x in all)
                foreach (Component c in x.components.ToArray())
                    if (!c.destroyed && c.awoken) Call(c, Cb(c).OnDestroy);
            foreach (GameObject x in all)
            {
                x.destroyed = true;
                foreach (Component c in x.components)
                {
                    c.destroyed = true;
                    if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                }
            }
            Transform t = g.transform;
            t.parentTransform?.children.Remove(t);
            t.parentTransform = null;
        }

        static void DestroyComponent(Component c)
        {
            if (c.enabledCalled)
            {
                c.enabledCalled = false;
                Call(c, Cb(c).OnDisable);
            }
            if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            if (c.awoken) Call(c, Cb(c).OnDestroy);
            c.destroyed = true;
            c.go.components.Remove(c);
        }

        static void ProcessDestroys(bool timed)
        {
            if (timed)
                for (int i = 0; i < destroyLater.Count; i++)
                    if (Object.IsNull(destroyLater[i].obj) || Time.timeD + 1e-6 >= destroyLater[i].due)
                    {
                        destroyNow.Add(destroyLater[i].obj);
                        destroyLater.RemoveAt(i--);
                    }
            while (destroyNow.Count > 0)
            {
                Object[] batch = destroyNow.ToArray();
                destroyNow.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        // ---------------- coroutines and Invoke ----------------
        internal static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e, co.owner.GetType().Name + "." + RoutineName(co.root));
                    co.Stop();
                    return;
                }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.Stop();
                        // a routine waiting on this one (yield return StartCoroutine(...)) goes on at once
                        foreach (Coroutine waiter in coroutines.ToArray())
                            if (!waiter.done && waiter.wait == Wait.Child && waiter.child == co) Advance(waiter);
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.yieldFrame = Time.frameCount;
                co.child = null;
                switch (y)
                {
                    case WaitForSeconds w:
                        co.wait = Wait.Seconds;
                        co.resumeAt = Time.timeD + w.seconds;
                        break;
                    case WaitForEndOfFrame _:
                        co.wait = Wait.EndOfFrame;
                        co.eofMark = eofCounter;
                        break;
                    case Coroutine c:
                        co.wait = Wait.Child;
                        co.child = c;
                        break;
                    default:
                        co.wait = Wait.NextFrame;
                        break;
                }
                return;
            }
        }

        static string RoutineName(IEnumerator routine)
        {
            string n = routine.GetType().Name; // compiler names it "<Method>d__N"
            int a = n.IndexOf('<'), b = n.IndexOf('>');
            return a >= 0 && b > a ? n.Substring(a + 1, b - a - 1) : n;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            if (endOfFrame) eofCounter++;
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed)
                {
                    co.Stop();
                    continue;
                }
                bool ready;
                if (endOfFrame) ready = co.wait == Wait.EndOfFrame && co.eofMark < eofCounter;
                else
                    switch (co.wait)
                    {
                        case Wait.NextFrame: ready = Time.frameCount > co.yieldFrame; break;
                        case Wait.Seconds: ready = Time.frameCount > co.yieldFrame && Time.timeD + 1e-6 >= co.resumeAt; break;
                        case Wait.Child: ready = co.child.done; break;
                        default: ready = false; break;
                    }
                if (ready) Advance(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.timeD + time, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e)) continue; // cancelled by an earlier call
                if (e.owner.destroyed)
                {
                    invokes.Remove(e);
                    continue;
                }
                if (Time.timeD + 1e-6 < e.due) continue;
                if (e.repeat > 0f) e.due += e.repeat;
                else invokes.Remove(e);
                MethodInfo m = FindMethod(e.owner.GetType(), e.method, Type.EmptyTypes);
                if (m == null) Host.Print("error", $"Trying to Invoke method: {e.owner.GetType().Name}.{e.method} couldn't be called.");
                else Call(e.owner, m);
            }
        }

        // ---------------- the frame ----------------
        internal static void Step()
        {
            ProcessDestroys(false); // asked for between frames (by the host or a test): belongs to the last frame's end
            Time.BeginFrame();
            Input.BeginFrame();
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
            coroutines.RemoveAll(co => co.done);

            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (Time.fixedDeltaTime > 0f && fixedAccumulator + 1e-9 >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                try
                {
                    RunPhase(cb => cb.FixedUpdate);
                }
                finally
                {
                    Time.inFixedStep = false;
                }
            }
            RunPhase(cb => cb.Update);
            RunCoroutines(false);
            RunInvokes();
            Host.RaiseFrameUpdate();
            RunPhase(cb => cb.LateUpdate);
            // Triggers are found once per frame here, after LateUpdate; Unity steps physics and
            // sends trigger messages inside the fixed-update loop.
            Physics();
            Visibility();
            Host.GuiLabels.Clear();
            RunPhase(cb => cb.OnGUI);
            RunCoroutines(true);
            ProcessDestroys(true);
            if (pendingScene != null)
            {
                string s = pendingScene;
                pendingScene = null;
                LoadSceneNow(s);
                ProcessDestroys(false);
            }
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (Component c in components.ToArray())
                {
                    if (c.destroyed || c.started || !c.enabledCalled) continue;
                    c.started = true;
                    any = true;
                    MethodInfo m = Cb(c).Start;
                    if (m == null) continue;
                    object r = Call(c, m);
                    if (r is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
                }
                if (!any) break;
            }
        }

        static void RunPhase(Func<Callbacks, MethodInfo> pick)
        {
            foreach (Component c in components.ToArray())
            {
                if (c.destroyed || !c.started || !c.enabledCalled) continue;
                MethodInfo m = pick(Cb(c));
                if (m != null) Call(c, m);
            }
        }

        /// <summary>Sends a message to every script on the object that declares it.</summary>
        static void Send(GameObject g, Func<Callbacks, MethodInfo> pick, params object[] args)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (c.destroyed || c.pendingAwake || !c.awoken) continue;
                MethodInfo m = pick(Cb(c));
                if (m != null) Call(c, m, args);
            }
        }

        // ---------------- plain 2D physics ----------------
        struct Shape
        {
            public bool circle;
            public float x, y, hx, hy, r;
        }

        static bool Valid(Collider2D c)
        {
            if (c.destroyed || !c.enabledField || !c.go.activeInHierarchy) return false;
            Rigidbody2D rb = BodyOf(c);
            return rb == null || rb.simulated;
        }

        /// <summary>The Rigidbody2D on the collider's object or its nearest parent that has one.</summary>
        internal static Rigidbody2D BodyOf(Collider2D c)
        {
            for (Transform t = c.go.transform; t != null; t = t.parentTransform)
                foreach (Component k in t.go.components)
                    if (k is Rigidbody2D rb && !rb.destroyed) return rb;
            return null;
        }

        /// <summary>
        /// Uses only the transform's position and scale, so a box's rotation and a collider offset
        /// are ignored, unlike Unity's colliders.
        /// </summary>
        static Shape ShapeOf(Collider2D c)
        {
            Vector3 p = c.transform.position;
            Vector3 s = c.transform.lossyScale;
            float sx = Math.Abs(s.x), sy = Math.Abs(s.y);
            var shape = new Shape { x = p.x, y = p.y };
            if (c is CircleCollider2D cc)
            {
                shape.circle = true;
                shape.r = cc.radius * Math.Max(sx, sy);
            }
            else
            {
                Vector2 size = c.BoxSize;
                shape.hx = size.x * sx / 2f;
                shape.hy = size.y * sy / 2f;
            }
            return shape;
        }

        static float MinX(Shape s) => s.x - (s.circle ? s.r : s.hx);
        static float MaxX(Shape s) => s.x + (s.circle ? s.r : s.hx);

        static bool Overlap(Shape a, Shape b)
        {
            float dx = a.x - b.x, dy = a.y - b.y;
            if (a.circle && b.circle) return dx * dx + dy * dy < (a.r + b.r) * (a.r + b.r);
            if (!a.circle && !b.circle) return Math.Abs(dx) < a.hx + b.hx && Math.Abs(dy) < a.hy + b.hy;
            Shape c = a.circle ? a : b, box = a.circle ? b : a;
            float px = Math.Max(box.x - box.hx, Math.Min(c.x, box.x + box.hx));
            float py = Math.Max(box.y - box.hy, Math.Min(c.y, box.y + box.hy));
            return (c.x - px) * (c.x - px) + (c.y - py) * (c.y - py) < c.r * c.r;
        }

        static void Physics()
        {
            var cols = new List<Collider2D>();
            var shapes = new List<Shape>();
            var bodies = new List<Rigidbody2D>();
            foreach (Component c in components.ToArray())
            {
                // Every enabled collider takes part, with no isTrigger check and no need for a
                // Rigidbody2D; Unity sends OnTriggerEnter2D only when one of the pair is a trigger
                // and one has a Rigidbody2D.
                if (!(c is Collider2D col) || col.destroyed || !col.enabledField || !col.go.activeInHierarchy) continue;
                Rigidbody2D rb = BodyOf(col);
                if (rb != null && !rb.simulated) continue;
                cols.Add(col);
                shapes.Add(ShapeOf(col));
                bodies.Add(rb);
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            var found = new List<(int, int)>();
            // sweep along x: only shapes whose x ranges meet are compared
            int n = cols.Count;
            var order = new int[n];
            var minX = new float[n];
            var maxX = new float[n];
            var objs = new GameObject[n];
            for (int i = 0; i < n; i++)
            {
                order[i] = i;
                minX[i] = MinX(shapes[i]);
                maxX[i] = MaxX(shapes[i]);
                objs[i] = cols[i].go;
            }
            Array.Sort((float[])minX.Clone(), order);
            for (int oi = 0; oi < n; oi++)
            {
                int a = order[oi];
                float limit = maxX[a];
                for (int oj = oi + 1; oj < n && minX[order[oj]] <= limit; oj++)
                {
                    int b = order[oj];
                    int i = a < b ? a : b, j = a < b ? b : a;
                    if (ReferenceEquals(objs[i], objs[j])) continue;
                    if (!ReferenceEquals(bodies[i], null) && ReferenceEquals(bodies[i], bodies[j])) continue;
                    if (Overlap(shapes[i], shapes[j])) found.Add((i, j));
                }
            }
            found.Sort();
            var entered = new List<(Collider2D, Collider2D)>();
            foreach (var (i, j) in found)
            {
                var key = (cols[i], cols[j]);
                now.Add(key);
                if (!overlaps.Contains(key)) entered.Add(key);
            }
            var exited = new List<(Collider2D, Collider2D)>();
            foreach (var key in overlaps)
                if (!now.Contains(key) && Valid(key.Item1) && Valid(key.Item2)) exited.Add(key);
            overlaps = now;
            foreach (var (a, b) in entered)
            {
                if (!Valid(a) || !Valid(b))
                {
                    now.Remove((a, b)); // switched off by an earlier message this frame: may enter later
                    continue;
                }
                Send(a.go, cb => cb.TriggerEnter, b);
                Send(b.go, cb => cb.TriggerEnter, a);
            }
            foreach (var (a, b) in exited)
            {
                Send(a.go, cb => cb.TriggerExit, b);
                Send(b.go, cb => cb.TriggerExit, a);
            }
        }

        // ---------------- plain visibility ----------------
        static void Visibility()
        {
            // Only Camera.main and the renderer's pivot point are tested, not its bounds; Unity
            // reports visibility to any camera, judged by the renderer's bounds.
            Camera cam = Camera.main;
            if (cam == null) return;
            Vector3 cp = cam.transform.position;
            float hh = cam.orthographicSize, hw = hh * cam.aspect;
            foreach (Component c in components.ToArray())
            {
                if (!(c is Renderer r) || r.destroyed) continue;
                if (!r.enabled || !r.go.activeInHierarchy)
                {
                    r.visState = 0;
                    continue;
                }
                Vector3 p = r.transform.position;
                bool inside = Math.Abs(p.x - cp.x) <= hw && Math.Abs(p.y - cp.y) <= hh;
                int before = r.visState;
                r.visState = inside ? 1 : 2;
                if (inside && before != 1) Send(r.go, cb => cb.Visible);
                else if (!inside && before == 1) Send(r.go, cb => cb.Invisible);
            }
        }

        // ---------------- scenes ----------------
        internal static void RegisterScene(string name, Action builder)
        {
            if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
            scenes[name] = builder;
        }

        /// <summary>Runs a builder with Awake / OnEnable deferred until it returns.</summary>
        internal static void Build(Action builder, string where)
        {
            deferDepth++;
            try
            {
                builder();
            }
            catch (Exception e)
            {
                Report(e, where);
            }
            finally
            {
                deferDepth--;
            }
            Flush();
        }

        static void LoadSceneNow(string name)
        {
            if (!scenes.TryGetValue(name, out Action builder))
            {
                Host.Print("error", $"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject g in objects.ToArray())
                if (g.IsLive && g.transform.parentTransform == null && !g.dontDestroyOnLoad) DestroyNow(g);
            overlaps.Clear();
            activeScene = name;
            activeSceneIndex = sceneOrder.IndexOf(name);
            Build(builder, "scene " + name);
            foreach (Component c in components.ToArray())
            {
                if (c.destroyed || !c.awoken || c.pendingAwake || !c.go.activeInHierarchy) continue;
                Callbacks cb = Cb(c);
                if (cb.LevelInt != null) Call(c, cb.LevelInt, activeSceneIndex);
                if (!c.destroyed && cb.Level != null) Call(c, cb.Level);
            }
        }

        internal static void ApplicationQuit()
        {
            foreach (Component c in components.ToArray())
                if (!c.destroyed && c.awoken && c.go.activeInHierarchy) Call(c, Cb(c).AppQuit);
        }

        // ---------------- reset ----------------
        internal static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            foreach (Component c in components) c.destroyed = true;
            foreach (Coroutine co in coroutines) co.done = true;
            objects.Clear();
            components.Clear();
            pending.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyNow.Clear();
            destroyLater.Clear();
            scenes.Clear();
            sceneOrder.Clear();
            overlaps.Clear();
            activeScene = "";
            activeSceneIndex = -1;
            pendingScene = null;
            deferDepth = 0;
            eofCounter = 0;
            fixedAccumulator = 0;
            Time.ResetClock();
        }
    }
}
