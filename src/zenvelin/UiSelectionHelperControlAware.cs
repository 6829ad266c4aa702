/*
 * Limits the selection helper to specific control types. The active control is detected when the
 * component is enabled, and IsValid passes only if that control is listed in
 * DoFirstSelectIfControl. This check comes before the input-matrix and base checks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    public class UiSelectionHelperControlAware : UiSelectionHelperInputMatrixAware
    {
        protected bool controlDetectionNeeded = true;
        protected ActivateIfControlMarker.Mark currentControl;

        [Tooltip("First selected highlight will only activate if the current control type is in this list.")]
        public List<ActivateIfControlMarker.Mark> DoFirstSelectIfControl;

        protected void detectControl()
        {
            // The detected control stays fixed until the next OnEnable, so switching input devices
            // while enabled does not change IsValid.
            currentControl = global::Utils.DetectActiveControl(
                ActivateIfControlMarker.Mark.Touch,
                ActivateIfControlMarker.Mark.Keyboard,
                ActivateIfControlMarker.Mark.Controller,
                ActivateIfControlMarker.Mark.Touch);
            controlDetectionNeeded = false;
        }

        protected bool matchesControl()
        {
            // A null or empty list makes IsValid always false, so nothing is first-selected,
            // restored or remembered.
            return DoFirstSelectIfControl != null && DoFirstSelectIfControl.Contains(currentControl);
        }

        public override bool IsValid()
        {
            return matchesControl() && base.IsValid();
        }

        public override void OnEnable()
        {
            // Detection must run before base.OnEnable, because ApplyFirstSelected calls IsValid,
            // which reads currentControl.
            detectControl();
            base.OnEnable();
        }
    }
}
