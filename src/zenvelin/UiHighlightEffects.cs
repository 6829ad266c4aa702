using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    /// <summary>
    /// Shows its highlight while this object is selected. The EventSystem sends both calls; the
    /// selection helpers also call OnSelect themselves, with no event data.
    /// </summary>
    public class UiHighlightEffects : MonoBehaviour, ISelectHandler, IDeselectHandler
    {
        public GameObject Highlight;

        public void OnSelect(BaseEventData eventData)
        {
            Highlight.SetActive(true);
        }

        public void OnDeselect(BaseEventData eventData)
        {
            Highlight.SetActive(false);
        }
    }
}
