using UnityEngine;

namespace zenvelin
{
    /// <summary>
    /// A screen of the UI: it opens itself in its provider's input matrix while it is enabled.
    /// </summary>
    public class UiBase : MonoBehaviour, IUiBaseForMatrix
    {
        public InputMatrixProvider InputMatrixProvider;

        protected virtual void OnEnable()
        {
            InputMatrixProvider.InputMatrix.Open(this);
        }

        protected virtual void OnDisable()
        {
            InputMatrixProvider.InputMatrix.Close(this);
        }
    }
}
