// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): the active hierarchy, components and their messages, as Unity 4
// runs them. Only what src/ and the player use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        /// <summary>As in Unity, a destroyed object equals null and tests false.</summary>
        public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Leaves at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        /// <summary>Copies the object with its children and components; the copy wakes at once.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here: any other Object, such as a component, throws
            // InvalidCastException, where Unity copies that component's whole object and returns
            // the clone of the component.
            var source = (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy;
            Engine.building++;
            try
            {
                copy = Copy(source, null, map);
                copy.name = source.name + "(Clone)";
                copy.transform.position = position;
                copy.transform.rotation = rotation;
                foreach (var pair in map)
                    if (pair.Value is Component)
                        Remap((Component)pair.Value, map);
            }
            finally { Engine.EndBuild(); }
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            map[source] = go;
            go.tag = source.tag;
            go.active = source.active;
            Transform from = source.transform, to = go.transform;
            map[from] = to;
            to.parentTransform = parent;
            if (parent != null) parent.children.Add(to);
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // Copies every field, private and unserialized ones too, and shares any array,
                // list or other reference a field holds with the original; Unity builds the clone
                // from serialized fields alone, with new arrays and lists, and leaves other fields
                // as a fresh instance has them.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = go;
                var mb = clone as MonoBehaviour;
                if (mb != null) { mb.awoken = mb.started = mb.live = false; Engine.toWake.Add(mb); }
                go.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in from.children)
                Copy(child.gameObject, to, map);
            return go;
        }

        /// <summary>References into the copied hierarchy point at the copies, as in Unity.</summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    // Only a field that itself holds an Object is redirected; references inside
                    // arrays or lists still point into the original hierarchy, where Unity
                    // redirects those as well.
                    Object value = f.GetValue(c) as Object, copy;
                    if (!ReferenceEquals(value, null) && map.TryGetValue(value, out copy)) f.SetValue(c, copy);
                }
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool prefab;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active || prefab) return false;
                Transform p = transform.parentTransform;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Objects that become active get Awake (once) and OnEnable; those that go inactive get OnDisable.</summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            Transform p = transform.parentTransform;
            bool parentActive = p == null ? !prefab : p.gameObject.activeInHierarchy;
            active = value;
            if (parentActive && Engine.building == 0) Activate(value);
        }

        internal void Activate(bool on)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                if (on) mb.Wake(); else mb.Sleep();
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.active) child.gameObject.Activate(on);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Honours [RequireComponent]; a script on an active object wakes at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            var mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (Engine.building > 0) Engine.toWake.Add(mb);
                else if (activeInHierarchy) mb.Wake();
            }
            return c;
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(c => !((Object)(object)c).destroyed); }
        public T[] GetComponents<T>() { return components.OfType<T>().Where(c => !((Object)(object)c).destroyed).ToArray(); }

        /// <summary>This object first, then its children depth-first; active objects only.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        static void Collect<T>(GameObject go, List<T> found)
        {
            if (!go.activeInHierarchy) return;
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children) Collect(child.gameObject, found);
        }

        /// <summary>The first active object with the tag, or null.</summary>
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        /// <summary>
        /// A tag that was never defined simply matches nothing here, giving an empty array, or null
        /// from FindWithTag; Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        /// <summary>Calls the method by name, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed && Engine.Call(mb, methodName, value)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        /// <summary>
        /// Read-only here; Unity's Component.tag can also be set, which changes the tag of the
        /// object.
        /// </summary>
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, null, options); }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        /// <summary>A script that turns on or off while its object is active gets OnEnable or OnDisable.</summary>
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                var mb = this as MonoBehaviour;
                if (mb != null && mb.awoken)
                {
                    if (value) mb.Wake(); else mb.Sleep();
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        /// <summary>Awake on the first activation, then OnEnable if the script is on.</summary>
        internal void Wake()
        {
            if (destroyed || !gameObject.activeInHierarchy) return;
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake", null);
            }
            if (enabled && !live && gameObject.activeInHierarchy)
            {
                live = true;
                Engine.Call(this, "OnEnable", null);
            }
        }

        internal void Sleep()
        {
            if (!live) return;
            live = false;
            Engine.Call(this, "OnDisable", null);
        }

        /// <summary>Calls the method by name after the delay, in game time.</summary>
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

        /// <summary>Runs to the first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        internal Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 s = parentTransform.lossyScale, v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public int childCount { get { return children.Count; } }

        /// <summary>Turns about the object's own axes.</summary>
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
        }

        /// <summary>A direct child by name, or null.</summary>
        public Transform FindChild(string childName) { return children.FirstOrDefault(c => !c.destroyed && c.name == childName); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
}
