/*
 * A root selection repairer that acts only for chosen control types. The active control is
 * detected when the component is enabled, and IsValid requires it to be listed in SelectIfControl,
 * in addition to the base check.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    public class UiSelectionHelperRootControlAware : UiSelectionHelperRoot
    {
        protected bool controlDetectionNeeded = true;
        protected ActivateIfControlMarker.Mark currentControl;

        [Tooltip("Selections will only activate if the current control type matches any in this list.")]
        public List<ActivateIfControlMarker.Mark> SelectIfControl;

        /// <summary>
        /// The base class defines no OnEnable, so there is nothing further to call here. The
        /// detected control stays fixed until the component is enabled again.
        /// </summary>
        public void OnEnable()
        {
            detectControl();

        }

        protected void detectControl()
        {
            currentControl = global::Utils.DetectActiveControl(
                ActivateIfControlMarker.Mark.Touch,
                ActivateIfControlMarker.Mark.Keyboard,
                ActivateIfControlMarker.Mark.Controller,
                ActivateIfControlMarker.Mark.Touch);
            controlDetectionNeeded = false;
        }

        protected bool matchesControl()
        {
            // A null or empty list makes IsValid false, which stops UpdateSelections from both
            // recording and restoring selections.
            return SelectIfControl != null && SelectIfControl.Contains(currentControl);
        }

        public override bool IsValid()
        {
            return matchesControl() && base.IsValid();
        }
    }
}
