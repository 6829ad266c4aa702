using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    /// <summary>
    /// Use this whenever you have a UI that should only respond to key inputs.
    /// </summary>
    [RequireComponent(typeof(TMP_InputField))]
    public class UiSelectionHelperForInput : MonoBehaviour
    {
        [Tooltip("Gets selected if back/escape is pressed.")]
        public GameObject SelectOnEscape;

        protected EventSystem eventSystem;

        public EventSystem EventSystem
        {
            get
            {
                if (eventSystem == null)
                {
                    eventSystem = EventSystem.current;
                }
                return eventSystem;
            }
        }

        protected TMP_InputField inputField;

        public TMP_InputField InputField
        {
            get
            {
                if (inputField == null)
                {
                    inputField = GetComponent<TMP_InputField>();
                }
                return inputField;
            }
        }

        public void Awake()
        {
            // Registered once in Awake; the listener stays on the input field for the component's
            // lifetime.
            InputField.onEndEdit.AddListener(onEndEdit);
        }

        protected void onEndEdit(string text)
        {
            StartCoroutine(SelectDelayed());
        }

        /// <summary>
        /// Hands focus to SelectOnEscape after editing ends, but only once every key is released.
        /// </summary>
        public IEnumerator SelectDelayed()
        {
            // Wait until all keys are released and then for the end of the frame to make sure that the End Edit action is not interfering.
            yield return new WaitUntil(() => !Input.anyKey);
            // Waiting for the frame end keeps the key that ended editing from also acting on the
            // newly selected object in the same frame.
            yield return new WaitForEndOfFrame();

            if (EventSystem != null)
            {
                // An inactive or missing target leaves the selection as the input field left it.
                if (SelectOnEscape != null && SelectOnEscape.activeInHierarchy)
                {
                    EventSystem.SetSelectedGameObject(SelectOnEscape);
                }
            }
        }
    }
}
