// Stand-in for the Unity engine, which is not rebuilt here. Engine is the stand-in's own frame loop:
// it sends the engine's messages (Awake, OnEnable, Start, Update, coroutines, LateUpdate, OnDisable,
// OnDestroy) by name, as the engine does, clones hierarchies for Instantiate, and clears the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags ALL_INSTANCE = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> _objects = new List<GameObject>();

        static readonly List<Routine> _routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
        static int _frameCount;

        class Routine
        {
            internal MonoBehaviour _owner;
            internal IEnumerator _body;
            internal int _frame;
        }

        /// <summary>
        /// Advances one frame by deltaTime: Starts, Updates, coroutines, LateUpdates, then particle
        /// and animator time.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            _frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;

            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour._started == false && IsRunning(behaviour))
                {
                    behaviour._started = true;
                    // Start is invoked like any other method. A Start that returns IEnumerator
                    // therefore only builds the iterator, and its body never runs, while Unity
                    // runs such a Start as a coroutine.
                    Send(behaviour, "Start", null, false);
                }
            }

            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour._started && IsRunning(behaviour))
                    Send(behaviour, "Update", null, false);
            }

            foreach (Routine routine in _routines.ToArray())
            {
                if (routine._frame >= _frameCount || _routines.Contains(routine) == false)
                    continue;
                // Each step resumes one frame later, whatever was yielded. A yielded
                // WaitForSeconds therefore counts as a single frame, unlike Unity, which waits out
                // the time.
                if (routine._owner._destroyed || routine._owner.gameObject.activeInHierarchy == false || routine._body.MoveNext() == false)
                    _routines.Remove(routine);
            }

            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour._started && IsRunning(behaviour))
                    Send(behaviour, "LateUpdate", null, false);
            }

            foreach (GameObject gameObject in _objects.ToArray())
            {
                if (gameObject.activeInHierarchy == false)
                    continue;
                foreach (Component component in gameObject._components)
                {
                    if (component is ParticleSystem particles && particles.isPlaying)
                        particles.time += deltaTime;
                    else if (component is Animator animator && animator.enabled)
                        animator.playbackTime += deltaTime * animator.speed;
                }
            }
        }

        /// <summary>
        /// Clears the world: every object is destroyed (statics that still hold one now compare equal
        /// to null), time is 0 and the device, screen, prefs and loaded level are as at start-up.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in _objects)
            {
                gameObject._destroyed = true;
                foreach (Component component in gameObject._components)
                    component._destroyed = true;
            }
            _objects.Clear();
            _routines.Clear();
            _frameCount = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Input.deviceOrientation = DeviceOrientation.Unknown;
            Screen.Reset();
            PlayerPrefs.DeleteAll();
            Resources._loaded.Clear();
            Application.loadedLevelName = "";
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in _objects.ToArray())
            {
                foreach (Component component in gameObject._components)
                {
                    if (component is MonoBehaviour behaviour)
                        behaviours.Add(behaviour);
                }
            }
            return behaviours;
        }

        static bool IsRunning(MonoBehaviour behaviour)
        {
            return behaviour._destroyed == false && behaviour._awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Calls the method of that name on the most derived type that declares it, any access, with
        /// one argument when hasArg and a method taking one exists, else with none.
        /// </summary>
        internal static bool Send(Component target, string methodName, object value, bool hasArg)
        {
            MethodInfo method = hasArg ? FindMethod(target.GetType(), methodName, 1) : null;
            if (method == null)
                method = FindMethod(target.GetType(), methodName, 0);
            if (method == null)
                return false;

            try
            {
                method.Invoke(target, method.GetParameters().Length == 1 ? new object[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                // The exception is rethrown and ends the frame or the call here. Unity logs an
                // exception from a message and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        static MethodInfo FindMethod(Type type, string methodName, int parameterCount)
        {
            string key = type.FullName + ":" + methodName + ":" + parameterCount;
            if (_methods.TryGetValue(key, out MethodInfo found))
                return found;

            for (Type declaring = type; found == null && declaring != typeof(MonoBehaviour) && declaring != null; declaring = declaring.BaseType)
            {
                foreach (MethodInfo method in declaring.GetMethods(ALL_INSTANCE))
                {
                    if (method.Name == methodName && method.GetParameters().Length == parameterCount && method.IsGenericMethod == false)
                    {
                        found = method;
                        break;
                    }
                }
            }
            _methods[key] = found;
            return found;
        }

        internal static void SendMessage(GameObject gameObject, string methodName, object value, bool hasArg)
        {
            // Nothing is reported when no component has the method, while Unity's SendMessage logs
            // an error for a missing receiver under its default option.
            if (gameObject.activeInHierarchy == false)
                return;
            foreach (Component component in gameObject._components.ToArray())
            {
                if (component is MonoBehaviour && component._destroyed == false)
                    Send(component, methodName, value, hasArg);
            }
        }

        internal static Component AddComponent(GameObject gameObject, Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component._gameObject = gameObject;
            gameObject._components.Add(component);
            if (component is MonoBehaviour behaviour)
                Activate(behaviour);
            return component;
        }

        static void Activate(MonoBehaviour behaviour)
        {
            if (behaviour._destroyed || behaviour.gameObject.activeInHierarchy == false)
                return;
            if (behaviour._awoken == false)
            {
                behaviour._awoken = true;
                Send(behaviour, "Awake", null, false);
            }
            if (behaviour._onEnableSent == false && behaviour.enabled && behaviour._destroyed == false && behaviour.gameObject.activeInHierarchy)
            {
                behaviour._onEnableSent = true;
                Send(behaviour, "OnEnable", null, false);
            }
        }

        static void Deactivate(MonoBehaviour behaviour)
        {
            _routines.RemoveAll(routine => ReferenceEquals(routine._owner, behaviour));
            if (behaviour._onEnableSent)
            {
                behaviour._onEnableSent = false;
                Send(behaviour, "OnDisable", null, false);
            }
        }

        internal static void OnEnabledChanged(Behaviour behaviour)
        {
            if (behaviour is MonoBehaviour mono && mono._awoken && mono.gameObject.activeInHierarchy)
            {
                if (mono.enabled && mono._onEnableSent == false)
                {
                    mono._onEnableSent = true;
                    Send(mono, "OnEnable", null, false);
                }
                else if (mono.enabled == false && mono._onEnableSent)
                {
                    mono._onEnableSent = false;
                    Send(mono, "OnDisable", null, false);
                }
            }
        }

        /// <summary>
        /// Runs change, then sends Awake/OnEnable or OnDisable to every object under root whose
        /// activity in the hierarchy it changed.
        /// </summary>
        internal static void ChangeActivity(GameObject root, Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(root.transform, tree);
            bool[] before = new bool[tree.Count];
            for (int i = 0; i < tree.Count; i++)
                before[i] = tree[i].activeInHierarchy;

            change();

            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now == before[i])
                    continue;
                foreach (Component component in tree[i]._components.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        if (now)
                            Activate(behaviour);
                        else
                            Deactivate(behaviour);
                    }
                }
            }
        }

        static void CollectTree(Transform transform, List<GameObject> tree)
        {
            tree.Add(transform.gameObject);
            foreach (Transform child in transform._children.ToArray())
                CollectTree(child, tree);
        }

        internal static void Collect<T>(Transform transform, bool includeInactive, List<T> found)
        {
            if (includeInactive == false && transform.gameObject.activeInHierarchy == false)
                return;
            foreach (Component component in transform.gameObject._components)
            {
                if (component is T match && component._destroyed == false)
                    found.Add(match);
            }
            foreach (Transform child in transform._children)
                Collect(child, includeInactive, found);
        }

        internal static T[] FindAll<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in _objects.ToArray())
            {
                if (gameObject.activeInHierarchy == false)
                    continue;
                if (gameObject is T match)
                    found.Add(match);
                foreach (Component component in gameObject._components)
                {
                    if (component is T componentMatch)
                        found.Add(componentMatch);
                }
            }
            return found.ToArray();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { _owner = owner, _body = body, _frame = _frameCount };
            if (body.MoveNext())
                _routines.Add(routine);
        }

        /// <summary>
        /// Destruction happens at once, with OnDisable and OnDestroy sent during the call. Unity's
        /// Destroy waits until the end of the current frame.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj == null)
                return;

            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform._children.ToArray())
                    Destroy(child.gameObject);
                foreach (Component component in gameObject._components.ToArray())
                    DestroyComponent(component);
                if (gameObject.transform.parent != null)
                    gameObject.transform.parent._children.Remove(gameObject.transform);
                gameObject._destroyed = true;
                _objects.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                DestroyComponent(component);
                component.gameObject._components.Remove(component);
            }
            else
            {
                obj._destroyed = true;
            }
        }

        static void DestroyComponent(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                Deactivate(behaviour);
                if (behaviour._awoken)
                    Send(behaviour, "OnDestroy", null, false);
            }
            component._destroyed = true;
        }

        /// <summary>
        /// Clones the original's hierarchy with its components' serialized fields. References that
        /// lead inside the original point at the clone's counterparts; the clone then wakes if active.
        /// </summary>
        internal static T Instantiate<T>(T original) where T : Object
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");

            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source.transform, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.localPosition = source.transform.position;
            clone.transform.localRotation = source.transform.rotation;

            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component from && (from is Transform) == false)
                    CopyFields(from, (Component)pair.Value, map);
            }

            List<GameObject> tree = new List<GameObject>();
            CollectTree(clone.transform, tree);
            foreach (GameObject cloned in tree)
            {
                foreach (Component component in cloned._components.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                        Activate(behaviour);
                }
            }
            return (T)map[original];
        }

        static GameObject CloneTree(Transform source, Transform parent, Dictionary<object, object> map)
        {
            GameObject clone = new GameObject(source.gameObject.name);
            clone.tag = source.gameObject.tag;
            clone.layer = source.gameObject.layer;
            clone._activeSelf = source.gameObject.activeSelf;
            clone.transform.localPosition = source.localPosition;
            clone.transform.localRotation = source.localRotation;
            clone.transform.localScale = source.localScale;
            clone.transform.Attach(parent);
            map[source.gameObject] = clone;
            map[source] = clone.transform;

            foreach (Component component in source.gameObject._components)
            {
                if (component is Transform)
                    continue;
                Component copy = (Component)Activator.CreateInstance(component.GetType(), true);
                copy._gameObject = clone;
                clone._components.Add(copy);
                map[component] = copy;
            }

            foreach (Transform child in source._children)
                CloneTree(child, clone.transform, map);
            return clone;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour behaviour)
                ((Behaviour)to)._isEnabled = behaviour._isEnabled;

            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                bool engineType = type.Namespace == "UnityEngine";
                foreach (FieldInfo field in type.GetFields(ALL_INSTANCE))
                {
                    if (engineType == false && IsSerialized(field) == false)
                        continue;
                    object value = CopyValue(field.GetValue(from), map, engineType == false, out bool copied);
                    if (copied)
                        field.SetValue(to, value);
                }
            }
        }

        static bool IsSerialized(FieldInfo field)
        {
            return (field.IsPublic && field.IsNotSerialized == false) || field.IsDefined(typeof(SerializeField), false);
        }

        static object CopyValue(object value, Dictionary<object, object> map, bool deep, out bool copied)
        {
            copied = true;
            // A null field of a Serializable class stays null in the clone. In Unity, serialized
            // fields of such classes come back as new instances rather than null.
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            if (value is Object obj)
                return map.TryGetValue(obj, out object mapped) ? mapped : obj;

            if (deep == false || value is Delegate)
            {
                copied = false;
                return null;
            }

            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map, true, out _), i);
                return copy;
            }

            Type type = value.GetType();
            if (value is IList list && type.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                    copy.Add(CopyValue(item, map, true, out _));
                return copy;
            }

            if (type.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = Activator.CreateInstance(type, true);
                for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
                {
                    foreach (FieldInfo field in declaring.GetFields(ALL_INSTANCE))
                    {
                        if (IsSerialized(field))
                        {
                            object fieldValue = CopyValue(field.GetValue(value), map, true, out bool fieldCopied);
                            if (fieldCopied)
                                field.SetValue(copy, fieldValue);
                        }
                    }
                }
                return copy;
            }

            copied = false;
            return null;
        }
    }
}
