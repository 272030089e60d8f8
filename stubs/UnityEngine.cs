// Stand-in for the Unity engine: only the members that the game's scripts and its start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public class HideInInspector : Attribute { }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => Engine.objects.Where(o => o.Under(gameObject)).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.routines.Add(routine);
        }
    }

    public class SpriteRenderer : Component { }

    public class GameObject
    {
        public string name;
        public GameObject parent;
        public List<Component> components = new List<Component>();
        public bool activeSelf = true;

        /// <summary>
        /// The parent argument is this stub's own; Unity's constructor takes component types
        /// instead.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool on) => activeSelf = on;

        public bool Under(GameObject other) => this == other || parent != null && parent.Under(other);
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static KeyCode? key;

        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public static class Application
    {
        public static bool quitting;

        public static void Quit() => quitting = true;
    }

    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<IEnumerator> routines = new List<IEnumerator>();
        public static Action<int> builder;

        public static void Load(int scene)
        {
            objects.Clear();
            routines.Clear();
            builder(scene);
            List<Component> all = Active();
            all.ForEach(c => Send(c, "Awake"));
            all.ForEach(c => Send(c, "Start"));
        }

        public static void Frame(float seconds, KeyCode? key)
        {
            Input.key = key;
            Active().ForEach(c => Send(c, "Update"));
            foreach (IEnumerator routine in routines.ToList())
            {
                WaitForSeconds wait = (WaitForSeconds)routine.Current;
                wait.seconds -= seconds * Time.timeScale;
                if (wait.seconds <= 0 && !routine.MoveNext())
                    routines.Remove(routine);
            }
        }

        public static void Click(string name) => Active().Where(c => c.gameObject.name == name).ToList().ForEach(c => Send(c, "OnMouseDown"));

        /// <summary>
        /// Checks only each object's own flag, so children of an inactive parent still run here,
        /// unlike Unity.
        /// </summary>
        static List<Component> Active() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

        /// <summary>
        /// Finds only non-public methods, whereas Unity also calls public Awake, Start or Update.
        /// </summary>
        static void Send(Component component, string message) => component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads at once, clearing objects and routines, whereas Unity finishes a scene load in the
        /// next frame.
        /// </summary>
        public static void LoadScene(int scene) => Engine.Load(scene);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();

        void OnMouseDown() => onClick.Invoke();
    }
}
