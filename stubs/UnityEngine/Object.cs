// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): a plain stand-in that runs the game's scripts, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, as in Unity.
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        internal Object Copy() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only this one object and its components are copied, not its children, and each
            // component's fields are copied member by member, so references keep pointing at the
            // original's objects and shared lists; Unity copies the whole hierarchy and remaps
            // references that point inside it.
            var go = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = go.CloneObject();
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = (clone as GameObject)?.transform ?? ((Component)(Object)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        /// <summary>Destroyed at the end of the frame, or after t scaled seconds.</summary>
        public static void Destroy(Object obj, float t = 0f) { Frames.Destroy(obj, t); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Frames.objects.ToList())
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform();
            Bind(transform);
            Frames.objects.Add(this);
        }

        void Bind(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            // Only Awake is sent here, and only on the first activation; Unity also sends OnEnable
            // when the object becomes active and OnDisable when it stops being active.
            if (activeInHierarchy) AwakeAll();
        }

        void AwakeAll()
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.DoAwake();
            foreach (var child in transform.children.ToList())
                if (child.gameObject.activeInHierarchy) child.gameObject.AwakeAll();
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Bind(c);
            if (activeInHierarchy && c is MonoBehaviour b) b.DoAwake();
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }

        public static GameObject Find(string name)
        {
            // Only a plain name matches here, whereas Unity's GameObject.Find also takes a
            // hierarchy path such as parent/child.
            return Frames.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, as a defined tag with no match
            // does, unlike Unity, which throws for an undefined tag.
            return Frames.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        /// <summary>Calls the named method on every MonoBehaviour of an active object, private ones
        /// too; a method declared without a parameter is called without the argument.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            // A method name that no script declares is silently ignored here, whereas Unity's
            // default SendMessage logs an error when no receiver is found.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                b.Call(methodName, value);
        }

        internal GameObject CloneObject()
        {
            var clone = new GameObject(name + "(Clone)") { tag = tag, active = active };
            clone.transform.position = transform.position;
            clone.transform.rotation = transform.rotation;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var copy = (Component)c.Copy();
                copy.destroyed = false;
                if (copy is MonoBehaviour b) b.Reborn();
                clone.Bind(copy);
            }
            if (clone.activeInHierarchy) clone.AwakeAll();
            return clone;
        }

        internal void DestroyNow()
        {
            foreach (var child in transform.children.ToList()) child.gameObject.DestroyNow();
            // No OnDestroy is sent to the scripts here, unlike Unity.
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            transform.SetParent(null);
            Frames.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found) return found;
            return default(T);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken;
        internal bool started;

        internal void Reborn() { awoken = false; started = false; }

        internal void DoAwake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake", null);
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal MethodInfo Find(string methodName, int parameters)
        {
            var key = (GetType(), methodName, parameters);
            if (!methods.TryGetValue(key, out MethodInfo found)) methods[key] = found = Lookup(methodName, parameters);
            return found;
        }

        MethodInfo Lookup(string methodName, int parameters)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == parameters);
                if (m != null) return m;
            }
            return null;
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo m = value != null ? Find(methodName, 1) : null;
            if (m != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
            {
                Run(m, new[] { value });
                return;
            }
            m = Find(methodName, 0);
            if (m != null) Run(m, null);
        }

        void Run(MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, an exception in a script is logged and the frame goes on.
                Debug.Log(e.InnerException);
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Frames.Start(this, routine, true); }

        public void Invoke(string methodName, float time) { Frames.Start(this, Delayed(methodName, time), false); }

        IEnumerator Delayed(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName, null);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get { return parentTransform; } }

        /// <summary>Keeps the world place, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform p)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public Vector3 position
        {
            // Transform has no scale here, so a world position is the parent's position plus the
            // parent's rotation applied to the local position; Unity also multiplies by the
            // parents' scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.magnitude > 1e-6f) rotation = Quaternion.LookRotation(dir);
        }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
    }
}
