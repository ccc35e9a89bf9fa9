// Stand-in for the Unity engine (the host, not rebuilt): its object model of GameObjects and
// components, with the messages that Host's frames send them. No physics, drawing or sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public HideFlags hideFlags;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null and is false in a condition.
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Host.doomed.Add(obj); }
        public static void DestroyImmediate(Object obj) { Host.Kill(obj); }
        public static void DontDestroyOnLoad(Object target) { ((target as Component)?.gameObject ?? (GameObject)target).keep = true; }

        // Copies the object with its components; given a component, returns the copy's component.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only the root's components are copied, each shallowly, so the copy has no children
            // and its fields still point at the original's objects; Unity clones the whole
            // hierarchy and redirects references inside it to the copies.
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
                if (k is Behaviour b) { b.awake = b.started = false; if (copy.activeInHierarchy) b.Wake(); }
            }
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true, keep;
        internal GameObject parent;
        internal List<GameObject> children = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public static GameObject Find(string name) { return Host.objects.Find(g => g.name == name && g.activeInHierarchy); }
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Host.objects.Find(g => g.tag == tag && g.activeInHierarchy); }

        public void SetActive(bool value)
        {
            if (active == value) return;
            List<GameObject> tree = Tree();
            List<bool> was = tree.ConvertAll(g => g.activeInHierarchy);
            active = value;
            for (int i = 0; i < tree.Count; i++)
                if (tree[i].activeInHierarchy != was[i]) tree[i].Activated(!was[i]);
        }

        // Awake (once) and OnEnable when the object becomes active, OnDisable when it stops being so.
        internal void Activated(bool on)
        {
            foreach (Component c in components.ToArray())
            {
                if (on && !activeInHierarchy) return;
                if (!(c is Behaviour b)) continue;
                if (on) b.Wake();
                else if (b.enabled) Host.Call(b, "OnDisable");
            }
        }

        internal List<GameObject> Tree()
        {
            List<GameObject> all = new List<GameObject> { this };
            foreach (GameObject c in children) all.AddRange(c.Tree());
            return all;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(r.type.IsInstanceOfType)) AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Transform t)
            {
                // A RectTransform takes the place of the plain Transform.
                if (transform) { t.at = transform.at; t.rotation = transform.rotation; components.Remove(transform); transform.destroyed = true; }
                transform = t;
            }
            components.Add(c);
            if (c is Behaviour b && activeInHierarchy) b.Wake();
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            foreach (GameObject g in gameObject.Tree())
                if (includeInactive || g.activeInHierarchy)
                    foreach (Component c in g.components) if (c is T t) found.Add(t);
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (awake && gameObject.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal void Wake()
        {
            if (!awake) { awake = true; Host.Call(this, "Awake"); }
            if (on && gameObject.activeInHierarchy) Host.Call(this, "OnEnable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        // Calls the method, private ones too, once that much scaled time has passed.
        public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Host.clock + time }); }
    }

    public class Transform : Component
    {
        internal Vector3 at;

        // World position; the children move with it.
        public Vector3 position
        {
            get { return at; }
            set
            {
                foreach (GameObject c in gameObject.children) c.transform.position += value - at;
                at = value;
            }
        }
        /// <summary>
        /// Rotation is a plain field: setting it, or turning with RotateAround, leaves the
        /// children's rotation and position unchanged, while in Unity children turn and move with
        /// their parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return gameObject.parent ? gameObject.parent.transform : null; }
            set
            {
                gameObject.parent?.children.Remove(gameObject);
                gameObject.parent = value ? value.gameObject : null;
                gameObject.parent?.children.Add(gameObject);
            }
        }

        // Looks among the children, inactive ones too.
        public Transform Find(string name)
        {
            // Only a direct child with exactly this name is found; Unity also follows a path such
            // as a/b.
            GameObject child = gameObject.children.Find(g => g.name == name);
            return child ? child.transform : null;
        }

        public void LookAt(Vector3 worldPosition)
        {
            if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        /// <summary>
        /// The rect here always starts at 0, 0 with sizeDelta as its size; in Unity its position
        /// depends on the pivot and its size on the anchors too.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
    }
}
