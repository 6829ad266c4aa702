// Stand-in for Unity UI's EventSystem: the current selection, with select and deselect events sent to the handlers.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        /// <summary>Carries nothing that the scripts read.</summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public interface ISelectHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public interface IDeselectHandler
    {
        void OnDeselect(BaseEventData eventData);
    }

    public class EventSystem : MonoBehaviour
    {
        private static readonly List<EventSystem> systems = new List<EventSystem>();
        private GameObject selected;

        /// <summary>The first enabled EventSystem.</summary>
        public static EventSystem current => systems.Count > 0 ? systems[0] : null;

        public GameObject firstSelectedGameObject { get; set; }

        public GameObject currentSelectedGameObject => selected;

        protected virtual void OnEnable() => systems.Add(this);

        protected virtual void OnDisable() => systems.Remove(this);

        internal static void Reset() => systems.Clear();

        /// <summary>
        /// Sends OnDeselect to the old and OnSelect to the new selection; selecting the selected
        /// object again sends nothing.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (selected == this.selected)
                return;
            var eventData = new BaseEventData(this);
            Send<IDeselectHandler>(this.selected, h => h.OnDeselect(eventData));
            this.selected = selected;
            Send<ISelectHandler>(this.selected, h => h.OnSelect(eventData));
        }

        /// <summary>To the handlers on the object, leaving out disabled or inactive behaviours.</summary>
        private static void Send<T>(GameObject target, Action<T> call)
        {
            if (target == null)
                return;
            foreach (var handler in target.GetComponents<T>())
            {
                if (!(handler is Behaviour behaviour) || behaviour.isActiveAndEnabled)
                    call(handler);
            }
        }
    }
}
