// A stand-in of the game engine: objects, components and behaviours, as much as the scripts call.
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

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Host.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>())
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Host.scene.FirstOrDefault(o => o.name == name);

        /// <summary>Calls the method with this name on every behaviour of the object.</summary>
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Host.Call(behaviour, methodName);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield; the frame step resumes it when its wait is due.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(this, routine);
        }
    }

    public class Transform : Component
    {
        Vector3 place;

        /// <summary>A copy: changing the returned value leaves the transform where it is.</summary>
        public Vector3 position
        {
            get => place;
            set => place = value;
        }

        public void Translate(Vector3 translation)
        {
            place = new Vector3(place.x + translation.x, place.y + translation.y, place.z + translation.z);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
