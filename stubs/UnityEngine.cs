// Stand-in for the Unity engine: objects, components, behaviours, coroutines and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenu : Attribute
    {
        public string menuName;
        public string fileName;
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Clones a GameObject, pointing its components' fields at the clone's components.
        /// </summary>
        public static T Instantiate<T>(T p_original) where T : Object
        {
            // Anything but a GameObject fails here, unlike Unity, which clones any Object.
            // Reference fields such as lists are shared with the original, while Unity copies
            // serialized fields.
            var l_original = p_original as GameObject;
            var l_clone = new GameObject(l_original.name);
            l_clone.SetActive(l_original.activeSelf);
            var l_copies = l_original.Components.ToDictionary(l_component => l_component, l_component => (Component)l_component.MemberwiseClone());

            foreach (var l_copy in l_copies.Values)
            {
                l_clone.Add(l_copy);
                foreach (var l_field in l_copy.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (l_field.GetValue(l_copy) is Component l_value && l_copies.TryGetValue(l_value, out var l_target)) l_field.SetValue(l_copy, l_target);
                }
            }

            return l_clone as T;
        }

        public static void Destroy(Object p_object)
        {
            // Destroy here only stops updates, and at once; Unity destroys after the current
            // update loop, and the object then compares equal to null.
            EngineLoop.Behaviours.RemoveAll(l_behaviour => l_behaviour == p_object || l_behaviour.gameObject == p_object);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string p_name)
        {
            name = p_name;
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool p_value)
        {
            activeSelf = p_value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var l_component = new T();
            Add(l_component);
            return l_component;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        internal void Add(Component p_component)
        {
            p_component.gameObject = this;
            Components.Add(p_component);
            if (p_component is MonoBehaviour l_behaviour) EngineLoop.Behaviours.Add(l_behaviour);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator p_routine)
        {
            var l_coroutine = new Coroutine { Routine = p_routine };
            EngineLoop.Coroutines.Add(l_coroutine);
            l_coroutine.Advance();
            return l_coroutine;
        }

        public void StopCoroutine(Coroutine p_coroutine)
        {
            EngineLoop.Coroutines.Remove(p_coroutine);
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float p_seconds)
        {
            Seconds = p_seconds;
        }
    }

    public class Coroutine
    {
        internal IEnumerator Routine;
        internal float ResumeTime;

        internal void Advance()
        {
            if (!Routine.MoveNext()) EngineLoop.Coroutines.Remove(this);
            ResumeTime = Time.time + (Routine.Current is WaitForSeconds l_wait ? l_wait.Seconds : 0f);
        }
    }

    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();

        public static void Step(float p_deltaTime)
        {
            Time.deltaTime = p_deltaTime;
            Time.time += p_deltaTime;

            foreach (var l_behaviour in Behaviours.ToList())
            {
                // Only a non-public Update runs here; Unity also calls a public one.
                if (Behaviours.Contains(l_behaviour) && l_behaviour.gameObject.activeSelf)
                    l_behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(l_behaviour, null);
            }

            foreach (var l_coroutine in Coroutines.ToList())
            {
                // Coroutines go on here after their object is deactivated or destroyed; Unity
                // stops them then.
                if (Coroutines.Contains(l_coroutine) && Time.time >= l_coroutine.ResumeTime) l_coroutine.Advance();
            }
        }
    }
}
