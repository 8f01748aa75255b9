// Stand-in for the Unity engine: objects, behaviours, frames and coroutines, as far as the game's files use them.
// EngineLoop.RunFrame is the host's call (Unity's player loop); the rest keeps Unity's names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // there are no scene loads here: nothing is destroyed
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get { return active; } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                EngineLoop.behaviours.Add(behaviour);
                // Awake runs here as soon as the component is added, even on an inactive object,
                // unlike Unity, which waits until the object is activated.
                behaviour.SendMessage("Awake");
                if (active)
                    behaviour.SendMessage("OnEnable");
            }
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == active)
                return;
            active = value;
            foreach (Component component in components.ToArray())
                (component as MonoBehaviour)?.SendMessage(value ? "OnEnable" : "OnDisable");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void SendMessage(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }

        public object StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return EngineLoop.Start(this, methodName, (IEnumerator)method.Invoke(this, null));
        }

        public object StartCoroutine(IEnumerator routine)
        {
            // Starts even when the object is inactive, unlike Unity, which refuses with an error.
            return EngineLoop.Start(this, null, routine);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (EngineLoop.Coroutine coroutine in EngineLoop.coroutines)
                if (coroutine.owner == this && coroutine.name == methodName)
                    coroutine.stopped = true;
        }
    }

    /// <summary>The host's frame call: Start for new behaviours, Update for active ones, then the coroutines that are due.</summary>
    public static class EngineLoop
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator routine;
            public bool stopped;
            public int nextFrame;
            public float resumeTime;
        }

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static int frame;
        private static float time;

        internal static Coroutine Start(MonoBehaviour owner, string name, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, name = name, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        private static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.nextFrame = frame + 1;
            coroutine.resumeTime = time + (wait == null ? 0f : wait.seconds);
        }

        public static void RunFrame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.gameObject.activeSelf && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.SendMessage("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.gameObject.activeSelf)
                    behaviour.SendMessage("Update");
            }
            // Coroutines go on after their owner's object is deactivated, unlike Unity, which
            // stops a behaviour's coroutines when its object becomes inactive.
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.stopped)
                    coroutines.Remove(coroutine);
                else if (frame >= coroutine.nextFrame && time >= coroutine.resumeTime)
                    Step(coroutine);
            }
        }
    }
}
