// Stand-in for UnityEngine.Object and ScriptableObject: a destroyed object compares equal to null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int nextInstanceId;
        private readonly int instanceId = ++nextInstanceId;
        private string objectName = "";

        internal bool destroyed;

        public string name
        {
            get => GetName();
            set => SetName(value);
        }

        internal virtual string GetName() => objectName;
        internal virtual void SetName(string value) => objectName = value;

        public int GetInstanceID() => instanceId;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                EngineHost.DestroyAtEndOfFrame(obj);
        }

        /// <summary>
        /// A copy of the game object with its children and components under parent, keeping its
        /// local pose; the copy's root is named "name(Clone)". See ObjectCopier.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object =>
            (T)(Object)ObjectCopier.Copy((GameObject)(Object)original, parent);

        public static void DestroyImmediate(Object obj)
        {
            if (obj != null)
                obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        /// <summary>The components of type T on active objects of the scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);

        /// <summary>The components of type T in the scene; those on inactive objects only when asked.</summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            var found = new List<T>();
            foreach (var go in EngineHost.SceneObjects())
            {
                if (!includeInactive && !go.activeInHierarchy)
                    continue;
                foreach (var component in go.components)
                {
                    if (component is T t && !component.destroyed)
                        found.Add(t);
                }
            }
            return found.ToArray();
        }

        private static bool IsAlive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aAlive = IsAlive(a), bAlive = IsAlive(b);
            if (!aAlive || !bAlive)
                return aAlive == bAlive;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => IsAlive(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !IsAlive(this);
        public override int GetHashCode() => instanceId;
        public override string ToString() => $"{name} ({GetType().FullName})";
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var instance = (T)Activator.CreateInstance(typeof(T), nonPublic: true);
            instance.name = "";
            return instance;
        }
    }
}
