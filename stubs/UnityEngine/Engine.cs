// Stand-in for the Unity engine's object model and player loop: a plain replacement that lets the
// game's scripts run outside Unity. It is not the engine; it keeps objects in one scene in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        /// <summary>
        /// Immediate here: the object's enabled scripts get OnDisable, then every script gets OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject == null || !Host.objects.Remove(gameObject))
            {
                return;
            }
            gameObject.SetActive(false);
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Host.Message(behaviour, "OnDestroy");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        /// <summary>
        /// Switching a script on an active object calls its OnEnable or OnDisable.
        /// </summary>
        public bool enabled
        {
            get { return this._enabled; }
            set
            {
                if (this._enabled == value)
                {
                    return;
                }
                this._enabled = value;
                if (this is MonoBehaviour && this.gameObject != null && this.gameObject.activeSelf)
                {
                    Host.Message(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield now; each later frame resumes it once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                this.coroutines.Add(routine);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition;
    }

    public enum SendMessageOptions { DontRequireReceiver }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool _active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            this.AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public bool activeSelf
        {
            get { return this._active; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            if (this._active && component is MonoBehaviour behaviour)
            {
                Host.Message(behaviour, "OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Deactivating stops every script's coroutines and calls OnDisable on the enabled ones;
        /// activating calls OnEnable.
        /// </summary>
        public void SetActive(bool value)
        {
            if (this._active == value)
            {
                return;
            }
            this._active = value;
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
            {
                if (!value)
                {
                    behaviour.coroutines.Clear();
                }
                if (behaviour.enabled)
                {
                    Host.Message(behaviour, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, with the value, on each script of this object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
            {
                Host.Message(behaviour, methodName, value);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>
    /// The host's part: what a scene loader and the player loop do for the scripts.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// One frame: Start once for new scripts, Update on enabled scripts of active objects, then
        /// each running coroutine resumes.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                Message(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Live())
            {
                Message(behaviour, "Update");
            }
            foreach (MonoBehaviour behaviour in Live())
            {
                foreach (IEnumerator routine in behaviour.coroutines.ToList())
                {
                    if (!routine.MoveNext())
                    {
                        behaviour.coroutines.Remove(routine);
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every object, as unloading the scene does.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject gameObject in objects.ToList())
            {
                Object.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Sets a field, private ones included, as the scene loader sets serialized fields.
        /// </summary>
        public static void Set(object target, string field, object value)
        {
            FindField(target.GetType(), field).SetValue(target, value);
        }

        /// <summary>
        /// Reads a field, as the Inspector shows it.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            return (T)FindField(target.GetType(), field).GetValue(target);
        }

        /// <summary>
        /// Calls the script's method of that name, private or public, with the value when it takes one.
        /// </summary>
        internal static void Message(Behaviour behaviour, string name, object value = null)
        {
            for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                if (method != null)
                {
                    method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                    return;
                }
            }
        }

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(name);
        }

        private static List<MonoBehaviour> Live()
        {
            return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName, int order = 0)
        {
        }
    }
}
