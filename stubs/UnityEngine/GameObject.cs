// Stand-in for Unity's GameObject: components, activation in the hierarchy (Awake, OnEnable and
// OnDisable run as Unity runs them), tags, SendMessage and Find.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        readonly Transform ownTransform;

        /// <summary>
        /// Any string can be stored and compared here; Unity throws when a tag that is not defined
        /// in the project's tag list is assigned.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            Attach(ownTransform);
            Engine.Register(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value)
                return;
            bool before = activeInHierarchy;
            activeSelfValue = value;
            if (!destroyed && before != activeInHierarchy)
                Engine.RefreshTree(this);
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                Engine.Refresh(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in components)
                if (c is T t)
                    found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// Calls the named method, public or not, on every MonoBehaviour of this object that has it,
        /// with the value when the method takes one argument; with none, an error is logged.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!Send(methodName, value))
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal bool Send(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour behaviour))
                    continue;
                MethodInfo method = Engine.FindMethod(c.GetType(), methodName);
                if (method == null)
                    continue;
                object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
                Engine.Call(behaviour, method, args);
                received = true;
            }
            return received;
        }

        /// <summary>
        /// The first active object with this name, as Unity's Find.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Only the object's own name is compared, so a path such as "Parent/Child" matches
            // only an object literally named that way, while Unity's Find follows such a path down
            // the hierarchy.
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }
    }
}
