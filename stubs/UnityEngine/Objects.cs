// A stand-in for the Unity engine: objects, their components and the scripts' base class.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Copies the original object with its children and components into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Host.Clone((GameObject)(Object)original, position, rotation) as T;

        /// <summary>Removes the object at the end of the frame in which t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t = 0f) => Host.Destroy(obj, t);

        /// <summary>A destroyed object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            // Two different destroyed objects count as equal here, while Unity compares two
            // non-null references by identity even once both are destroyed.
            bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => id;

        internal Object Copy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++lastId;
            return copy;
        }

        /// <summary>
        /// Gives the bare name, while Unity's ToString adds the type in parentheses after it.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parent;
        internal bool sceneRoot;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object stands at the root of the loaded scene.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            Attach(new Transform());
            if (inScene) Host.AddRoot(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        internal bool InScene
        {
            get
            {
                GameObject root = this;
                while (root.parent != null) root = root.parent;
                return root.sceneRoot && !destroyed;
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            if (component is Transform)
            {
                Transform old = transform;
                Transform added = (Transform)(Component)component;
                added.gameObject = this;
                added.localPosition = old.localPosition;
                added.rotation = old.rotation;
                added.localScale = old.localScale;
                components[0] = added;
                return component;
            }
            Attach(component);
            if (activeInHierarchy && InScene && !Host.building) Host.Activate(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T found) return found;
            return default;
        }

        /// <summary>The object itself first, then its active children in hierarchy order.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            foreach (Component c in components) if (c is T t) found.Add(t);
            foreach (GameObject child in children) if (child.activeSelf) child.Collect(found);
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Deactivating only clears the flag: no Disabled call runs, while Unity sends
            // OnDisable to the object's scripts.
            if (value && activeInHierarchy && InScene && !Host.building) Host.Activate(this);
        }

        /// <summary>The first active object of the loaded scene with that name.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity also reads a name containing slashes as a path
            // through the hierarchy.
            foreach (GameObject go in Host.ActiveObjects()) if (go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

        /// <summary>Called when its object becomes active in the loaded scene.</summary>
        internal virtual void Activated() { }
    }

    public class Behaviour : Component
    {
        bool on = true;
        /// <summary>
        /// Re-enabling calls nothing here, while Unity sends OnEnable to a script on an active
        /// object.
        /// </summary>
        public bool enabled { get => on; set { if (on && !value) Disabled(); on = value; } }

        internal virtual void Disabled() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awakened, started;

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));
        public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Invoke(this, methodName, time, repeatRate);
        public static void print(object message) => Host.Log.WriteLine(message);
    }

    /// <summary>A position relative to the parent's; rotation and scale are the object's own.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal Transform parent => gameObject.parent?.transform;

        public Vector3 position
        {
            // The parent's rotation and scale are ignored, unlike Unity, where they rotate and
            // scale the local position.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>The scale of the object with that of all its parents.</summary>
        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = parent == null ? Vector3.one : parent.lossyScale;
                return new Vector3(Math.Abs(s.x * localScale.x), Math.Abs(s.y * localScale.y), Math.Abs(s.z * localScale.z));
            }
        }

        public void SetParent(Transform newParent)
        {
            GameObject go = gameObject;
            if (go.parent != null) go.parent.children.Remove(go);
            else Host.RemoveRoot(go);
            // The local position is kept, so the world position moves, unlike Unity's SetParent,
            // which by default keeps the world position.
            go.parent = newParent?.gameObject;
            if (go.parent != null) go.parent.children.Add(go);
            else Host.AddRoot(go);
        }

        /// <summary>Moves along the object's own rotated axes, whatever its scale.</summary>
        public void Translate(Vector3 translation) => localPosition += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    /// <summary>A user-interface object: its place on the 1280×800 screen.</summary>
    public class RectTransform : Transform
    {
        /// <summary>
        /// These start at zero, while a new Unity RectTransform has both anchors at (0.5, 0.5).
        /// </summary>
        public Vector2 anchorMin, anchorMax, anchoredPosition;
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
    }
}
