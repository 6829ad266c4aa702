// Stand-in for UnityEngine.GameObject: components, active state and the component searches.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public Transform transform { get; }
        public int layer { get; set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.Register(this);
        }

        /// <summary>A Transform type among the components (RectTransform) takes the plain Transform's place.</summary>
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var type in components)
            {
                if (typeof(Transform).IsAssignableFrom(type))
                {
                    this.components.Remove(transform);
                    transform = (Transform)Activator.CreateInstance(type, nonPublic: true);
                    transform.gameObject = this;
                    this.components.Insert(0, transform);
                }
                else
                    AddComponent(type);
            }
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Sends OnEnable/OnDisable to the components whose activeInHierarchy changes.</summary>
        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool wasActive = activeInHierarchy;
            active = value;
            if (wasActive != activeInHierarchy)
                HierarchyActivationChanged(!wasActive);
        }

        internal void HierarchyActivationChanged(bool nowActive)
        {
            foreach (var component in components.ToArray())
            {
                if (component.destroyed)
                    continue;
                if (nowActive)
                    component.Activate();
                else
                    component.Deactivate();
            }
            foreach (var child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                    child.gameObject.HierarchyActivationChanged(nowActive);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds first what [RequireComponent] names, then calls Awake and OnEnable if active.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                var required = require.m_Type0;
                if (required != null && !required.IsAbstract && GetComponent(required) == null)
                    AddComponent(required);
            }

            var component = (Component)Activator.CreateInstance(type, nonPublic: true);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
                component.Activate();
            return component;
        }

        public Component GetComponent(Type type)
        {
            foreach (var component in components)
            {
                if (!component.destroyed && type.IsInstanceOfType(component))
                    return component;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (!component.destroyed && component is T t)
                    return t;
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            CollectComponents(found);
            return found.ToArray();
        }

        internal void CollectComponents<T>(List<T> found)
        {
            foreach (var component in components)
            {
                if (!component.destroyed && component is T t)
                    found.Add(t);
            }
        }

        public T GetComponentInChildren<T>()
        {
            var found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : default;
        }

        /// <summary>This object and its children, depth first; inactive ones only when asked.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            CollectComponents(found);
            foreach (var child in transform.children)
                child.gameObject.CollectInChildren(found, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            var found = GetComponentsInParent<T>(false);
            return found.Length > 0 ? found[0] : default;
        }

        /// <summary>This object and its parents, nearest first; inactive ones only when asked.</summary>
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var found = new List<T>();
            for (var t = transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy)
                    t.gameObject.CollectComponents(found);
            }
            return found.ToArray();
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            foreach (var child in transform.children.ToArray())
                child.gameObject.DestroyNow();
            foreach (var component in components.ToArray())
            {
                if (component != transform)
                    component.DestroyNow();
            }
            transform.DetachFromParent();
            transform.destroyed = true;
            destroyed = true;
            EngineHost.Unregister(this);
        }
    }
}
