/*
 * Manages keyboard or controller focus for a UI subtree. On enable it selects FirstSelected, and
 * every frame it records the last valid selection inside this subtree. If the EventSystem
 * selection becomes null or inactive, that recorded selection is restored. If arrow keys are
 * already held when the helper is enabled, FirstSelected is applied again as each of those keys is
 * released. Subclasses narrow every selection action by overriding IsValid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System;

namespace zenvelin
{
    /// <summary>
    /// Use this whenever you have a UI that should only respond to key inputs.
    /// </summary>
    public class UiSelectionHelper : MonoBehaviour
    {
        [Tooltip("Gets selected if it is active.")]
        public GameObject FirstSelected;

        protected EventSystem eventSystem;

        /// <summary>
        /// The EventSystem is fetched lazily and cached. While EventSystem.current is null, it is
        /// looked up again on each access.
        /// </summary>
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
        /// Only ever holds a descendant of this transform, and it is written only while IsValid is
        /// true.
        /// </summary>
        protected GameObject lastSelection;

        /// <summary>
        /// Holds the arrow keys that were down at the moment FirstSelected was applied in OnEnable.
        /// </summary>
        protected List<KeyCode> waitForKeyReleaseKeyCache = new List<KeyCode>(4);
        protected bool waitForKeyReleaseToApplyFirstSelected;

        public virtual void OnEnable()
        {
            if (EventSystem != null)
            {
                // The held-key snapshot is taken only when FirstSelected was actually applied.
                if (ApplyFirstSelected())
                {
                    fillKeyReleaseCache();
                }
            }
        }

        /// <summary>
        /// Sets FirstSelected both as the EventSystem's first selected object and as the current
        /// selection. Returns false without changing anything when FirstSelected is null or IsValid
        /// fails.
        /// </summary>
        public bool ApplyFirstSelected()
        {
            if (FirstSelected != null && IsValid())
            {
                EventSystem.firstSelectedGameObject = FirstSelected;
                SetSelected(FirstSelected);
                return true;
            }
            return false;
        }

        protected void fillKeyReleaseCache()
        {
            waitForKeyReleaseKeyCache.Clear();
            if (Input.GetKey(KeyCode.DownArrow)) waitForKeyReleaseKeyCache.Add(KeyCode.DownArrow);
            if (Input.GetKey(KeyCode.UpArrow)) waitForKeyReleaseKeyCache.Add(KeyCode.UpArrow);
            if (Input.GetKey(KeyCode.LeftArrow)) waitForKeyReleaseKeyCache.Add(KeyCode.LeftArrow);
            if (Input.GetKey(KeyCode.RightArrow)) waitForKeyReleaseKeyCache.Add(KeyCode.RightArrow);
        }

        /// <summary>
        /// Runs each frame from Update. The Count check keeps the four key polls out of frames
        /// where nothing is waiting.
        /// </summary>
        protected void checkKeyReleaseCache()
        {
            if (waitForKeyReleaseKeyCache.Count > 0)
            {
                handleKeyInKeyReleaseCacheIfNecessary(KeyCode.DownArrow);
                handleKeyInKeyReleaseCacheIfNecessary(KeyCode.UpArrow);
                handleKeyInKeyReleaseCacheIfNecessary(KeyCode.LeftArrow);
                handleKeyInKeyReleaseCacheIfNecessary(KeyCode.RightArrow);
            }
        }

        protected void handleKeyInKeyReleaseCacheIfNecessary(KeyCode key)
        {
            // A key re-applies FirstSelected only once: on the frame it is released, if it was
            // held at enable time. After that it is removed, so any navigation made during the
            // hold is replaced a single time.
            if (Input.GetKeyUp(key) && waitForKeyReleaseKeyCache.Contains(key))
            {
                ApplyFirstSelected();
                waitForKeyReleaseKeyCache.Remove(key);
            }
        }

        public virtual void OnDisable()
        {
            // Clearing these means the next OnEnable fetches EventSystem.current again and starts
            // with no remembered selection.
            eventSystem = null;
            lastSelection = null;
        }

        /// <summary>
        /// Does nothing when there is no EventSystem or IsValid fails. Otherwise it calls
        /// OnSelect(null) on every UiHighlightEffects on the object, so those effects run even
        /// though selection was set from code.
        /// </summary>
        public void SetSelected(GameObject go)
        {
            if (EventSystem != null && IsValid())
            {
                EventSystem.SetSelectedGameObject(go);

                var highlightEffects = go.GetComponents<UiHighlightEffects>();
                if (highlightEffects != null && highlightEffects.Length > 0)
                {
                    Array.ForEach(highlightEffects, e =>
                    {
                        e.OnSelect(null);
                    });
                }
            }
        }

        /// <summary>
        /// Determines if the current selected objects is a child of this.
        /// </summary>
        /// <returns></returns>
        public bool HasFocus()
        {
            // Transform.IsChildOf also returns true for the transform itself, so selecting this
            // object counts as focus.
            return EventSystem != null && EventSystem.currentSelectedGameObject != null && EventSystem.currentSelectedGameObject.transform.IsChildOf(transform);
        }

        /// <summary>
        /// Allows for some checks to determine weher selection of first selected is vaild or not.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            return true;
        }

        private void Update()
        {
            checkKeyReleaseCache();

            // Unity's == reports a destroyed object as null, so this assignment replaces a
            // destroyed reference with a true null.
            if (lastSelection == null)
            {
                lastSelection = null;
            }

            if (EventSystem != null)
            {
                // if selection has been destroyed then restore last selection if available
                if (EventSystem.currentSelectedGameObject == null || !EventSystem.currentSelectedGameObject.activeInHierarchy)
                {
                    restoreLastSelectionIfPossible();
                    // Returning here skips the remember step, so a missing or inactive selection
                    // is never recorded.
                    return;
                }

                // remember last selection
                if (EventSystem.currentSelectedGameObject != lastSelection && EventSystem.currentSelectedGameObject.transform.IsChildOf(transform))
                {
                    if (IsValid())
                    {
                        lastSelection = EventSystem.currentSelectedGameObject;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the recorded selection only if it still exists, is active in the hierarchy, and
        /// IsValid passes. Returns whether it did.
        /// </summary>
        protected bool restoreLastSelectionIfPossible()
        {
            if (lastSelection != null && lastSelection.activeInHierarchy && IsValid())
            {
                SetSelected(lastSelection);
                return true;
            }

            return false;
        }
    }
}
