// Stand-in for the TextMesh Pro package's input field: Escape ends the editing of the selected field; nothing is drawn.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }

        public string text { get; set; } = "";

        public SubmitEvent onEndEdit { get; } = new SubmitEvent();

        private void Update()
        {
            var eventSystem = EventSystem.current;
            if (eventSystem != null && eventSystem.currentSelectedGameObject == gameObject && Input.GetKeyDown(KeyCode.Escape))
                onEndEdit.Invoke(text);
        }
    }
}
