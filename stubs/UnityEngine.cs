// Stand-in for the Unity engine: only what src/ and Program.cs call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour {
        internal GameObject owner;

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class GameObject {
        List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return (T)(object)components.Find(component => component is T); }

        /// <summary>
        /// Unlike Unity, which logs an error when no component has the method, this stub skips such
        /// components silently.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour component in components) {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }
}

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        public string text;
    }

    public class Button : MonoBehaviour {
        public ClickEvent onClick = new ClickEvent();

        public class ClickEvent {
            Action listeners;

            public void AddListener(Action listener) { listeners += listener; }

            public void Invoke() { listeners?.Invoke(); }
        }
    }
}
