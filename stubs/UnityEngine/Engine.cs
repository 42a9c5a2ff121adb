// Stand-in for Unity's player loop: the objects of the scene, the message calls (Awake, OnEnable,
// OnDisable, Start, FixedUpdate, Update, OnDestroy), coroutines and Invoke. A frame is one fixed
// step of 0.02 s; Host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal class PendingInvoke
        {
            internal MonoBehaviour owner;
            internal string methodName;
            internal float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Due times are compared with this margin, so float sums of 0.02 do not slip a frame.
        /// </summary>
        const float Margin = 0.0001f;

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                    break;
            }
            methods[(type, name)] = found;
            return found;
        }

        /// <summary>
        /// An exception in a message is logged as an error and the loop goes on, as in Unity.
        /// </summary>
        internal static void Call(MonoBehaviour target, MethodInfo method, object[] args = null)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static void Message(MonoBehaviour target, string name)
        {
            MethodInfo method = FindMethod(target.GetType(), name);
            if (method != null && method.GetParameters().Length == 0)
                Call(target, method);
        }

        internal static void RefreshTree(GameObject root)
        {
            var tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour behaviour)
                        Refresh(behaviour);
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            for (int i = 0; i < go.transform.childCount; i++)
                Collect(go.transform.GetChild(i).gameObject, into);
        }

        /// <summary>
        /// Brings one behaviour's state in line with its object: Awake the first time the object is
        /// active in the hierarchy, then OnEnable or OnDisable on each change. Deactivating the
        /// object stops its coroutines and pending Invokes.
        /// </summary>
        internal static void Refresh(MonoBehaviour behaviour)
        {
            if (behaviour.destroyed || behaviour.owner == null)
                return;
            bool active = behaviour.owner.activeInHierarchy;
            if (active && !behaviour.awoken)
            {
                behaviour.awoken = true;
                Message(behaviour, "Awake");
                active = behaviour.owner.activeInHierarchy;
            }
            bool shouldRun = active && behaviour.enabled && !behaviour.destroyed;
            if (shouldRun && !behaviour.enabledState)
            {
                behaviour.enabledState = true;
                if (!behaviour.started && !pendingStart.Contains(behaviour))
                    pendingStart.Add(behaviour);
                Message(behaviour, "OnEnable");
            }
            else if (!shouldRun && behaviour.enabledState)
            {
                behaviour.enabledState = false;
                Message(behaviour, "OnDisable");
            }
            if (!behaviour.owner.activeInHierarchy)
            {
                StopCoroutines(behaviour);
                invokes.RemoveAll(i => i.owner == (object)behaviour);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)owner)
                    c.done = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.owner == null || !owner.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Runs the coroutine to its next yield and records what it waits for.
        /// </summary>
        static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.done)
            {
                c.done = true;
                return;
            }
            object current = c.routine.Current;
            c.waitsFixed = current is WaitForFixedUpdate;
            // A yielded Coroutine counts as null here and resumes on the next frame, unlike Unity,
            // where the outer coroutine waits until the yielded one has finished.
            c.due = current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
        }

        static void ResumeCoroutines(bool fixedPhase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.waitsFixed != fixedPhase || c.due > Time.time + Margin)
                    continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void CallAll(string message)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.enabledState && b.started)
                        Message(b, message);
            }
        }

        /// <summary>
        /// One frame: time advances, pending Starts run, then FixedUpdate, coroutines waiting on
        /// WaitForFixedUpdate, Update, coroutines waiting on null or a due WaitForSeconds, and the
        /// Invokes that are due.
        /// </summary>
        internal static void Frame()
        {
            // Each call is one fixed step with exactly one FixedUpdate, whereas Unity runs as many
            // fixed steps per frame as the elapsed time needs, which may be none or several.
            Time.Advance();
            while (pendingStart.Count > 0)
            {
                MonoBehaviour[] batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour b in batch)
                {
                    if (b.destroyed || b.started)
                        continue;
                    if (!b.enabledState)
                        continue;
                    b.started = true;
                    Message(b, "Start");
                }
            }
            CallAll("FixedUpdate");
            ResumeCoroutines(true);
            // No LateUpdate is sent, though Unity calls it on each enabled behaviour after Update.
            CallAll("Update");
            ResumeCoroutines(false);
            foreach (PendingInvoke invoke in invokes.ToArray())
            {
                if (invoke.due > Time.time + Margin || !invokes.Contains(invoke))
                    continue;
                invokes.Remove(invoke);
                MethodInfo method = FindMethod(invoke.owner.GetType(), invoke.methodName);
                if (method == null)
                    Debug.LogError("Trying to Invoke method: " + invoke.owner.GetType().Name + "." + invoke.methodName + " couldn't be called.");
                else
                    Call(invoke.owner, method);
            }
            Input.EndFrame();
        }

        internal static void SendToAll(string message, object value)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    go.Send(message, value);
        }

        /// <summary>
        /// Destroys every object (OnDisable runs as each root goes inactive, then OnDestroy on each
        /// behaviour that awoke) and forgets what was pending for them.
        /// </summary>
        internal static void Unload()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null)
                    go.SetActive(false);
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour behaviour && behaviour.awoken)
                        Message(behaviour, "OnDestroy");
                    c.destroyed = true;
                }
                go.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingStart.Clear();
        }
    }
}
