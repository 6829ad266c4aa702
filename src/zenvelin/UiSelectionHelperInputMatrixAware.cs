using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    /// <summary>
    /// Use this whenever you have a UI that should only respond to key inputs.
    /// </summary>
    public class UiSelectionHelperInputMatrixAware : UiSelectionHelper
    {
        /// <summary>
        /// Without a provider every check here passes; with one, selection is allowed only while
        /// the input matrix says this screen receives input.
        /// </summary>
        public InputMatrixProvider InputMatrixProvider;

        protected IUiBaseForMatrix uiBase;

        public override void OnEnable()
        {
            // Takes the first IUiBaseForMatrix found from this object upwards, including inactive
            // parents, as the screen asked about.
            var mbs = GetComponentsInParent<MonoBehaviour>(includeInactive: true);
            foreach (var mb in mbs)
            {
                if (mb is IUiBaseForMatrix)
                {
                    uiBase = mb as IUiBaseForMatrix;
                    break;
                }
            }

            // The screen must be resolved before base.OnEnable, because that calls IsValid.
            base.OnEnable();
        }

        public override void OnDisable()
        {
            uiBase = null;
            base.OnDisable();
        }

        /// <summary>
        /// Allows for some checks to determine weher selection of first selected is vaild or not.
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            return InputMatrixProvider == null
                || (InputMatrixProvider.InputMatrix.IsReceivingInput(uiBase) && base.IsValid());
        }
    }
}
