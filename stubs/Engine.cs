// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour), written from the game's scripts. No rendering or physics: a host
// builds the scene's objects and runs frames with Engine.Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // False once null or destroyed, as Unity's objects test.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>
        /// Removal happens at once here. Unity delays the actual destruction until after the
        /// current Update loop, so there the component can still be found for the rest of that
        /// loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else if (obj is GameObject gameObject && !gameObject.destroyed)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                    Destroy(child.gameObject);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
        }

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.active).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal bool active => activeSelf && (transform.parent == null || transform.parent.gameObject.active);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<T>() is T found)
                    return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method on every MonoBehaviour of this object, private ones included.
        public void SendMessage(string methodName, object value = null)
        {
            if (!active)
                return;
            // A behaviour without the method is skipped silently here, whereas Unity's SendMessage
            // with its default options logs an error when nothing receives the message.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Call(methodName, value);
        }

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.active && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        public static void print(object message) => Debug.Log(message);

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    /// <summary>The host's side of the engine: frames and scene loads.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int sceneIndex;

        // One frame: OnEnable and Start the first time, then FixedUpdate and Update, on each enabled
        // behaviour of an active object; then time advances and the Invokes that fall due run.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = Time.smoothDeltaTime = deltaTime * Time.timeScale;
            foreach (GameObject gameObject in objects.ToArray())
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!gameObject.active || !behaviour || !behaviour.enabled)
                        continue;
                    // OnEnable is delayed to the first frame here, just before Start. Unity calls
                    // Awake and OnEnable as the component is added, and this stub never calls
                    // Awake.
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Call("OnEnable");
                        behaviour.Call("Start");
                    }
                    behaviour.Call("FixedUpdate");
                    behaviour.Call("Update");
                }
            Time.time += Time.deltaTime;
            foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(invoke);
                if (invoke.behaviour)
                    invoke.behaviour.Call(invoke.method);
            }
        }

        internal static void LoadScene(int index)
        {
            // The old objects are destroyed during this call. In Unity a scene load completes in
            // the next frame, so the old objects still exist for the rest of the current one.
            sceneIndex = index;
            foreach (GameObject gameObject in objects.Where(g => !g.transform.root.gameObject.kept).ToArray())
                Object.Destroy(gameObject);
        }
    }
}
