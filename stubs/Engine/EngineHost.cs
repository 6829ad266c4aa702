// The host surface of the Unity stand-in: what Unity itself does around the scripts (the scene, the frame loop, messages, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's part, which Unity keeps to itself: runs frames and resets the scene. Nothing in
    /// the scripts calls it; the example and the tests do.
    /// </summary>
    public static class EngineHost
    {
        private static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private static readonly List<Object> pendingDestroys = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();
        private static float fixedTimeAccumulator;
        private static int frame;

        /// <summary>The scene paths in the build settings by build index, e.g. "Assets/Scenes/Level1.unity".</summary>
        public static string[] ScenesInBuild { get; set; } = new string[0];

        /// <summary>Whether the running build is a development build (Debug.isDebugBuild).</summary>
        public static bool DevelopmentBuild { get; set; }

        internal static void Register(GameObject go) => sceneObjects.Add(go);
        internal static void Unregister(GameObject go) => sceneObjects.Remove(go);
        internal static List<GameObject> SceneObjects() => new List<GameObject>(sceneObjects);

        internal static void DestroyAtEndOfFrame(Object obj)
        {
            if (!pendingDestroys.Contains(obj))
                pendingDestroys.Add(obj);
        }

        /// <summary>
        /// Forgets every object, coroutine, timer, key, input device, the build's scenes and its
        /// development flag, as a fresh scene.
        /// </summary>
        public static void ResetScene()
        {
            foreach (var go in sceneObjects.ToArray())
            {
                foreach (var component in go.components)
                    component.destroyed = true;
                go.destroyed = true;
            }
            sceneObjects.Clear();
            pendingDestroys.Clear();
            coroutines.Clear();
            Physics2D.ResetContacts();
            fixedTimeAccumulator = 0f;
            frame = 0;
            Time.deltaTime = 0f;
            Time.unscaledDeltaTime = 0f;
            Time.fixedDeltaTime = 0.02f;
            ScenesInBuild = new string[0];
            DevelopmentBuild = false;
            SceneManagement.SceneManager.Reset();
            EventSystems.EventSystem.Reset();
            UI.Selectable.Reset();
            Input.Reset();
            SetInputDevices(touch: false, keyboard: false, controller: false);
            QualitySettings.Reset();
        }

        /// <summary>Held from the next frame on; GetKeyDown answers true in that frame only.</summary>
        public static void PressKey(KeyCode key) => Input.Press(key);

        /// <summary>GetKeyUp answers true in the next frame only.</summary>
        public static void ReleaseKey(KeyCode key) => Input.Release(key);

        /// <summary>The input devices present, as the Input System reports them.</summary>
        public static void SetInputDevices(bool touch, bool keyboard, bool controller)
        {
            InputSystem.Touchscreen.current = touch ? new InputSystem.Touchscreen() : null;
            InputSystem.Keyboard.current = keyboard ? new InputSystem.Keyboard() : null;
            InputSystem.Gamepad.current = controller ? new InputSystem.Gamepad() : null;
        }

        public static void RunFrames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++)
                RunFrame(deltaTime);
        }

        /// <summary>
        /// One frame in Unity's order: Start, FixedUpdate for each fixed step due, Update,
        /// coroutines, LateUpdate, end-of-frame coroutines, then the deferred destroys; the keys
        /// pressed and released before it count as down and up in this frame only.
        /// </summary>
        public static void RunFrame(float deltaTime = 1f / 60f)
        {
            frame++;
            Time.unscaledDeltaTime = deltaTime;
            SceneManagement.SceneManager.FinishLoads();

            RunStarts();
            fixedTimeAccumulator += deltaTime;
            while (fixedTimeAccumulator >= Time.fixedDeltaTime)
            {
                fixedTimeAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Physics2D.RunTriggerPass();
            }

            Time.deltaTime = deltaTime;
            RunStarts();
            Broadcast("Update");
            ResumeCoroutines(endOfFrame: false);
            Broadcast("LateUpdate");
            ResumeCoroutines(endOfFrame: true);

            foreach (var obj in pendingDestroys.ToArray())
                obj.DestroyNow();
            pendingDestroys.Clear();
            Input.EndFrame();
        }

        private static IEnumerable<MonoBehaviour> ActiveBehaviours()
        {
            foreach (var go in sceneObjects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                    continue;
                foreach (var component in go.components.ToArray())
                {
                    if (component is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                        yield return mb;
                }
            }
        }

        private static void RunStarts()
        {
            foreach (var mb in ActiveBehaviours())
            {
                if (!mb.started)
                {
                    mb.started = true;
                    SendMessage(mb, "Start");
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (var mb in ActiveBehaviours())
            {
                if (mb.started)
                    SendMessage(mb, message);
            }
        }

        /// <summary>
        /// Calls a message method found by reflection, private or public, in the type or its bases,
        /// with its one argument or without it. An exception is logged, as Unity does.
        /// </summary>
        internal static void SendMessage(Component target, string message, object argument = null)
        {
            var method = FindMessage(target.GetType(), message);
            if (method == null)
                return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        private static MethodInfo FindMessage(Type type, string message)
        {
            if (messageCache.TryGetValue((type, message), out var cached))
                return cached;
            MethodInfo found = null;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == message && method.GetParameters().Length <= 1 && !method.IsAbstract)
                    {
                        found = method;
                        break;
                    }
                }
            }
            messageCache[(type, message)] = found;
            return found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner };
            coroutine.stack.Push(routine);
            Step(coroutine);
            if (!coroutine.done)
                coroutines.Add(coroutine);
            return coroutine;
        }

        internal static void StopCoroutinesOf(Component owner)
        {
            foreach (var coroutine in coroutines)
            {
                if (ReferenceEquals(coroutine.owner, owner))
                    coroutine.done = true;
            }
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Advances the routine until it waits for something; nested enumerators run inside it.</summary>
        private static void Step(Coroutine coroutine)
        {
            while (coroutine.stack.Count > 0)
            {
                var top = coroutine.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    coroutine.stack.Clear();
                    break;
                }
                if (!moved)
                {
                    coroutine.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    coroutine.stack.Push(nested);
                    continue;
                }
                coroutine.waitingFor = top.Current;
                coroutine.yieldedInFrame = frame;
                return;
            }
            coroutine.done = true;
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.done || coroutine.owner == null)
                {
                    coroutine.done = true;
                    continue;
                }
                if (IsReady(coroutine, endOfFrame))
                    Step(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static bool IsReady(Coroutine coroutine, bool endOfFrame)
        {
            switch (coroutine.waitingFor)
            {
                case WaitForEndOfFrame _:
                    return endOfFrame;
                case Coroutine other:
                    return !endOfFrame && other.done;
                case AsyncOperation operation:
                    return !endOfFrame && operation.isDone;
                default:
                    return !endOfFrame && coroutine.yieldedInFrame < frame;
            }
        }
    }
}
