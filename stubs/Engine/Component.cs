// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour with Unity's message calls and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override string GetName() => gameObject.name;
        internal override void SetName(string value) => gameObject.name = value;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive = false) => gameObject.GetComponentsInParent<T>(includeInactive);

        internal virtual bool IsEnabledForMessages => true;

        /// <summary>
        /// The object became active in the hierarchy (or the component was added to an active one).
        /// Nothing is sent once an earlier script's Awake or OnEnable switched the object off.
        /// </summary>
        internal void Activate()
        {
            if (!gameObject.activeInHierarchy)
                return;
            if (!awoken)
            {
                awoken = true;
                EngineHost.SendMessage(this, "Awake");
            }
            if (IsEnabledForMessages && !destroyed && gameObject.activeInHierarchy)
                EngineHost.SendMessage(this, "OnEnable");
        }

        internal void Deactivate()
        {
            EngineHost.StopCoroutinesOf(this);
            if (awoken && IsEnabledForMessages)
                EngineHost.SendMessage(this, "OnDisable");
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            // A component that was awoken but whose object is inactive now gets no OnDestroy in
            // this stub, unlike Unity, which sends OnDestroy to any component whose object was
            // active before.
            if (awoken && gameObject.activeInHierarchy)
            {
                if (IsEnabledForMessages)
                    EngineHost.SendMessage(this, "OnDisable");
                EngineHost.SendMessage(this, "OnDestroy");
            }
            EngineHost.StopCoroutinesOf(this);
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (awoken && !destroyed && gameObject.activeInHierarchy)
                    EngineHost.SendMessage(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;

        internal override bool IsEnabledForMessages => isEnabled;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now; the host resumes it as Unity does.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            return EngineHost.StartCoroutine(this, routine);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object waitingFor;
        internal int yieldedInFrame;
        internal bool done;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly System.Func<bool> predicate;

        public WaitUntil(System.Func<bool> predicate) { this.predicate = predicate; }

        public override bool keepWaiting => !predicate();
    }
}
