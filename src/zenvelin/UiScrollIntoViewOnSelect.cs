/*
 * When this object is selected, it finds the nearest ScrollRect on itself or a parent and scrolls
 * its own RectTransform into view.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace zenvelin
{
    public class UiScrollIntoViewOnSelect : MonoBehaviour, ISelectHandler
    { 
        public void OnSelect(BaseEventData eventData)
        {
            var scrollRect = transform.GetComponentInParent<UnityEngine.UI.ScrollRect>();
            if (scrollRect != null)
            {
                scrollRect.BringChildIntoView(transform as RectTransform);
            }
        }
    }
}
