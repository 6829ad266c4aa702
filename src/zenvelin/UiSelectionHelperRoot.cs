/*
 * Keeps the EventSystem from ending up with no usable selection anywhere in the scene. Every
 * LateUpdate it records the current selection and its world position. When the selection becomes
 * null or inactive, it restores the recorded object if that is still active. Otherwise it selects
 * the active Selectable closest to the recorded position. Subclasses can block both recording and
 * repair by overriding IsValid.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace zenvelin
{
    public class UiSelectionHelperRoot : MonoBehaviour
    {
        [Tooltip("If the remembered selection is invalid then a global search for selectable will be done every # seconds.")]
        public float FixIntervalInSec = 1f;

        protected float fixIntervalTimer;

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

        /// <summary>
        /// Written only while IsValid is true. lastSelectedPos is taken at the same moment and is
        /// not refreshed if the object later moves.
        /// </summary>
        protected GameObject lastSelected;
        protected Vector3 lastSelectedPos;

        /// <summary>
        /// Like the subtree helper's SetSelected, but it notifies only the first UiHighlightEffects
        /// on the object.
        /// </summary>
        public void SetSelected(GameObject go)
        {
            if (EventSystem != null && IsValid())
            {
                EventSystem.SetSelectedGameObject(go);

                var highlight = go.GetComponent<UiHighlightEffects>();
                if (highlight != null)
                {
                    highlight.OnSelect(null);
                }
            }
        }

        /// <summary>
        /// Use this to introduce additional filtering via control scheme or via special
        /// UI state (esp. button highlight conditions like [selected and performed])
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Running in LateUpdate lets the repair see selection changes that other scripts made
        /// during Update in the same frame.
        /// </summary>
        protected void LateUpdate()
        {
            UpdateSelections();
        }

        public void UpdateSelections()
        {
            if (EventSystem == null)
                return;

            // If the EventSystem selection becomes null then restore it to the last valid.
            if (EventSystem.currentSelectedGameObject == null || !EventSystem.currentSelectedGameObject.activeInHierarchy)
            {
                // When IsValid is false, a lost selection is left empty and no fallback search
                // happens.
                if (IsValid())
                {
                    if (lastSelected != null && lastSelected.activeInHierarchy)
                    {
                        SetSelected(lastSelected);
                        return;
                    }
                    else
                    {
                        fixInactiveSelected();
                    }
                }
            }
            else if (lastSelected != EventSystem.currentSelectedGameObject && EventSystem.currentSelectedGameObject != null && IsValid())
            {
                lastSelected = EventSystem.currentSelectedGameObject;
                lastSelectedPos = lastSelected.transform.position;
            }
        }

        /// <summary>
        /// If nothing was ever recorded, lastSelectedPos is still the zero vector, so the search
        /// picks the Selectable nearest the world origin.
        /// </summary>
        protected void fixInactiveSelected()
        {
            if (Selectable.allSelectableCount > 0)
            {
                // Candidates are compared by squared distance, so only Selectables closer than
                // about 3161 units (the square root of this value) can be chosen. If none are that
                // close, the selection stays empty.
                float minDist = 9.990999e+06f; // large number but not infinitys to avoid NaNs;
                float dist;

                Selectable closestSelection = null;
                foreach (var selectable in Selectable.allSelectablesArray)
                {
                    if (selectable.gameObject != null && selectable.gameObject.activeInHierarchy)
                    {
                        dist = (lastSelectedPos - selectable.transform.position).sqrMagnitude;
                        if (dist < minDist)
                        {
                            minDist = dist;
                            closestSelection = selectable;
                        }
                    }
                }

                if (closestSelection != null)
                {
                    SetSelected(closestSelection.gameObject);
                }
            }
        }
    }
}
