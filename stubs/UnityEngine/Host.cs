// A stand-in for the Unity engine: the player loop, scenes, physics and the screen, and what the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float wait; public bool timed, realtime; public int frame; }
        class Pending { public MonoBehaviour owner; public MethodInfo method; public float wait; public float repeat; }
        class Doom { public Object target; public float wait; public int frame; }

        const float Epsilon = 1e-4f;
        /// <summary>Where the scripts' prints and errors go.</summary>
        internal static TextWriter Log = Console.Out;
        public static bool quit;
        internal static int loadedLevel;
        internal static bool building;
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Pending> calls = new List<Pending>();
        static readonly List<Doom> doomed = new List<Doom>();
        static HashSet<(int, int)> touching = new HashSet<(int, int)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame, pendingLoad = -1;
        static AsyncOperation pendingOperation;

        /// <summary>Forgets the scenes, the objects, time, input and the loaded PlayerPrefs.</summary>
        public static void Reset(TextWriter log)
        {
            Log = log;
            quit = false;
            scenes.Clear();
            Unload();
            frame = 0;
            pendingLoad = -1;
            Time.time = Time.realtimeSinceStartup = 0f;
            Time.timeScale = 1f;
            Input.touch = null;
            Input.pressed = Input.down = KeyCode.None;
            Input.acceleration = Vector3.zero;
            PlayerPrefs.Forget();
        }

        /// <summary>Loads the first scene.</summary>
        public static void Begin()
        {
            pendingLoad = 0;
            FinishLoad();
        }

        public static void Touch(Vector2? position) => Input.touch = position;
        public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;
        public static void PressKey(KeyCode key) => Input.pressed = key;

        /// <summary>Presses the button object of that name, if it is shown.</summary>
        public static bool Click(string name)
        {
            Button button = GameObject.Find(name)?.GetComponent<Button>();
            if (button == null) return false;
            try { button.onClick.Invoke(); }
            catch (Exception e) { Report(e, name + ".onClick"); }
            return true;
        }

        /// <summary>One frame of 1/60 s, scaled by Time.timeScale.</summary>
        public static void Frame()
        {
            if (quit) return;
            frame++;
            // Each frame advances game time by exactly timeScale/60 s and real time by 1/60 s,
            // whereas Unity measures how long the frame took. With timeScale 0, deltaTime is 0 and
            // Time.time stands still.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += 1f / 60f;
            Input.down = Input.pressed;
            Input.pressed = KeyCode.None;

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in ActiveObjects())
                foreach (Component c in go.components) if (c is MonoBehaviour m) scripts.Add(m);
            foreach (MonoBehaviour m in scripts)
                if (!m.started && Runs(m)) { m.started = true; Send(m, "Start"); }
            if (Time.timeScale > 0f) Physics();
            foreach (MonoBehaviour m in scripts)
                if (m.started && Runs(m)) Send(m, "Update");
            RunCalls();
            RunRoutines();
            Input.down = KeyCode.None;
            RunDestroys();
            if (pendingLoad >= 0) FinishLoad();
        }

        static bool Runs(MonoBehaviour m) => m.enabled && !m.destroyed && m.gameObject.activeInHierarchy;

        /// <summary>An object outside the scene, to be copied with Instantiate: it doesn't run, isn't found and doesn't collide.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Each active object, indented under its parent, with what it shows.</summary>
        public static string Show(string name = null)
        {
            StringBuilder screen = new StringBuilder();
            if (name == null) foreach (GameObject root in roots) Print(root, 0, screen);
            else if (GameObject.Find(name) is GameObject found) Print(found, 0, screen);
            else screen.AppendLine(name + " is not shown");
            return screen.ToString();
        }

        static void Print(GameObject go, int depth, StringBuilder screen)
        {
            if (!go.activeSelf) return;
            screen.Append(' ', depth * 2).Append(go.name);
            if (go.GetComponent<Text>() is Text text && text.enabled) screen.Append(" \"").Append(text.text).Append('"');
            if (go.GetComponent<Image>() is Image image && image.enabled)
            {
                if (image.sprite != null) screen.Append(" [").Append(image.sprite.name).Append(']');
                if (image.fillAmount < 1f) screen.Append(" fill ").Append(image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
            }
            if (go.GetComponent<Slider>() is Slider slider) screen.Append(' ').Append(slider.value.ToString("0.00", CultureInfo.InvariantCulture));
            if (go.GetComponent<SpriteRenderer>() is SpriteRenderer renderer && renderer.enabled && renderer.sprite != null)
                screen.Append(" [").Append(renderer.sprite.name).Append(']');
            if (go.GetComponent<Animator>() is Animator animator && animator.enabled && animator.state != null)
                screen.Append(" playing ").Append(animator.state);
            if (!(go.transform is RectTransform))
            {
                Vector3 p = go.transform.position;
                screen.Append(string.Format(CultureInfo.InvariantCulture, " at ({0:0.00}, {1:0.00})", p.x, p.y));
            }
            screen.AppendLine();
            foreach (GameObject child in go.children) Print(child, depth + 1, screen);
        }

        internal static void AddRoot(GameObject go)
        {
            go.sceneRoot = true;
            roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            go.sceneRoot = false;
            roots.Remove(go);
        }

        /// <summary>The scene's active objects, depth first.</summary>
        internal static List<GameObject> ActiveObjects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots) AddActive(root, found);
            return found;
        }

        static void AddActive(GameObject go, List<GameObject> found)
        {
            if (!go.activeSelf || go.destroyed) return;
            found.Add(go);
            foreach (GameObject child in go.children) AddActive(child, found);
        }

        /// <summary>Awake and OnEnable for the object, and its active children, that has become active.</summary>
        internal static void Activate(GameObject go)
        {
            if (!go.activeSelf || go.destroyed) return;
            foreach (Component c in go.components.ToArray()) Activate(c);
            foreach (GameObject child in go.children.ToArray()) Activate(child);
        }

        internal static void Activate(Component c)
        {
            c.Activated();
            if (!(c is MonoBehaviour m)) return;
            if (!m.awakened) { m.awakened = true; Send(m, "Awake"); }
            if (m.enabled) Send(m, "OnEnable");
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo method)) return method;
            for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == name) { method = candidate; break; }
            return methods[(type, name)] = method;
        }

        static void Send(MonoBehaviour m, string message, params object[] args)
        {
            MethodInfo method = Method(m.GetType(), message);
            if (method != null) Call(m, method, args);
        }

        static object Call(MonoBehaviour m, MethodInfo method, object[] args)
        {
            try { return method.Invoke(m, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, m.GetType().Name + "." + method.Name); }
            return null;
        }

        /// <summary>Prints a script's exception, as the engine's console would.</summary>
        static void Report(Exception e, string where) => Log.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")");

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body, frame = frame };
            if (Step(routine)) routines.Add(routine);
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e, routine.owner.GetType().Name + " coroutine");
                return false;
            }
            routine.timed = routine.body.Current is WaitForSeconds;
            routine.realtime = routine.body.Current is WaitForSecondsRealtime;
            // Only WaitForSeconds and WaitForSecondsRealtime hold a routine back. Any other
            // yielded value, an AsyncOperation included, lets it resume on the next frame, where
            // Unity would wait for the operation to complete.
            routine.wait = routine.body.Current is WaitForSeconds scaled ? scaled.seconds : routine.body.Current is WaitForSecondsRealtime real ? real.seconds : 0f;
            return true;
        }

        static void RunRoutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.destroyed) { routines.Remove(routine); continue; }
                if (routine.frame == frame || routine.timed && Time.deltaTime <= 0f) continue;
                routine.wait -= routine.realtime ? 1f / 60f : Time.deltaTime;
                if (routine.wait > Epsilon) continue;
                if (!Step(routine)) routines.Remove(routine);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string name, float time, float repeat) =>
            calls.Add(new Pending { owner = owner, method = Method(owner.GetType(), name), wait = time, repeat = repeat });

        /// <summary>Nothing falls due while time stands still.</summary>
        static void RunCalls()
        {
            if (Time.deltaTime <= 0f) return;
            foreach (Pending call in calls.ToArray())
            {
                if (call.owner.destroyed) { calls.Remove(call); continue; }
                call.wait -= Time.deltaTime;
                if (call.wait > Epsilon) continue;
                if (call.repeat > 0f) call.wait += call.repeat;
                else calls.Remove(call);
                Call(call.owner, call.method, null);
            }
        }

        internal static void Destroy(Object target, float t) => doomed.Add(new Doom { target = target, wait = t, frame = frame });

        static void RunDestroys()
        {
            foreach (Doom doom in doomed.ToArray())
            {
                if (doom.frame != frame) doom.wait -= Time.deltaTime;
                if (doom.wait > Epsilon) continue;
                doomed.Remove(doom);
                // Destroying sends no OnDisable or OnDestroy, unlike Unity. An object is only
                // marked destroyed and taken out of the hierarchy, with its components and
                // children.
                if (doom.target is GameObject go) Remove(go);
                else if (doom.target is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            if (go.parent != null) go.parent.children.Remove(go);
            else RemoveRoot(go);
            MarkDestroyed(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (GameObject child in go.children) MarkDestroyed(child);
        }

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object c in copies.Values) if (c is Component component) Repoint(component, copies);
            AddRoot(copy);
            if (!building) Activate(copy);
            return copy;
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(source.name, false) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            copies[source] = copy;
            foreach (Component c in source.components)
            {
                Component twin = (Component)c.Copy();
                if (twin is MonoBehaviour m) m.awakened = m.started = false;
                copy.Attach(twin);
                copies[c] = twin;
            }
            foreach (GameObject child in source.children)
            {
                GameObject childCopy = Copy(child, copies);
                childCopy.parent = copy;
                copy.children.Add(childCopy);
            }
            return copy;
        }

        /// <summary>Points the copy's references into the original's hierarchy at the copy's.</summary>
        static void Repoint(Component component, Dictionary<Object, Object> copies)
        {
            for (Type t = component.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value is Object o && copies.TryGetValue(o, out Object twin)) field.SetValue(component, twin);
                    else if (value is Object[] array && Array.Exists(array, e => e != null && copies.ContainsKey(e)))
                    {
                        Array repointed = (Array)array.Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array[i] != null && copies.TryGetValue(array[i], out Object e)) repointed.SetValue(e, i);
                        field.SetValue(component, repointed);
                    }
                }
        }

        /// <summary>Trigger messages for each pair of enabled colliders that begin to overlap.</summary>
        static void Physics()
        {
            // Any two enabled colliders on different objects get OnTriggerEnter2D when they begin
            // to overlap. Unity would also need an isTrigger flag and a Rigidbody2D, and here no
            // OnTriggerStay2D, OnTriggerExit2D or collision message is ever sent.
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject go in ActiveObjects())
                foreach (Component c in go.components) if (c is Collider2D collider && collider.enabled) colliders.Add(collider);
            HashSet<(int, int)> now = new HashSet<(int, int)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    (int, int) key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
                    now.Add(key);
                    if (!touching.Contains(key)) entered.Add((a, b));
                }
            touching = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                Trigger(a.gameObject, b);
                Trigger(b.gameObject, a);
            }
        }

        internal static void Separate(Collider2D collider) => touching.RemoveWhere(pair => pair.Item1 == collider.id || pair.Item2 == collider.id);

        static void Trigger(GameObject go, Collider2D other)
        {
            if (go.destroyed) return;
            foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour m) Send(m, "OnTriggerEnter2D", other);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is BoxCollider2D && b is CircleCollider2D) (a, b) = (b, a);
            // Shapes come from position and lossy scale only. Rotation is ignored, and unlike
            // Unity's colliders these have no size, radius or offset of their own.
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 sa = a.transform.lossyScale * 0.5f, sb = b.transform.lossyScale * 0.5f;
            if (a is BoxCollider2D)
                return Math.Abs(pa.x - pb.x) < sa.x + sb.x && Math.Abs(pa.y - pb.y) < sa.y + sb.y;
            float radius = Math.Max(sa.x, sa.y);
            if (b is CircleCollider2D)
                return (pa - pb).magnitude < radius + Math.Max(sb.x, sb.y);
            Vector3 nearest = new Vector3(Mathf.Clamp(pa.x, pb.x - sb.x, pb.x + sb.x), Mathf.Clamp(pa.y, pb.y - sb.y, pb.y + sb.y), pa.z);
            return (pa - nearest).magnitude < radius;
        }

        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        internal static void RequestLoad(int index, AsyncOperation operation)
        {
            pendingLoad = index;
            pendingOperation = operation;
        }

        static void Unload()
        {
            foreach (GameObject root in roots) MarkDestroyed(root);
            roots.Clear();
            routines.Clear();
            calls.Clear();
            doomed.Clear();
            touching.Clear();
        }

        /// <summary>Destroys the current scene and builds the requested one.</summary>
        static void FinishLoad()
        {
            int index = pendingLoad;
            AsyncOperation operation = pendingOperation;
            pendingLoad = -1;
            pendingOperation = null;
            // Unloading only marks the old scene's objects destroyed and drops every routine,
            // Invoke call and pending Destroy, without the OnDisable and OnDestroy that Unity
            // sends.
            Unload();
            loadedLevel = index;
            Log.WriteLine(scenes[index].name);
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (GameObject root in roots.ToArray()) Activate(root);
            if (operation != null) operation.isDone = true;
        }
    }
}
