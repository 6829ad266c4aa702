using UnityEngine;
using UnityEngine.UI;

namespace zenvelin
{
    public static class UtilsScrollRect
    {
        /// <summary>
        /// Moves the content just enough that the child's rect lies inside the viewport; a child
        /// already inside leaves it where it is. The content is a child of the viewport.
        /// </summary>
        public static void BringChildIntoView(this ScrollRect scrollRect, RectTransform child)
        {
            var viewRect = scrollRect.viewport.rect;
            var childBounds = RectTransformUtility.CalculateRelativeRectTransformBounds(scrollRect.viewport, child);
            var delta = Vector2.zero;
            if (childBounds.max.y > viewRect.max.y)
            {
                delta.y = viewRect.max.y - childBounds.max.y;
            }
            else if (childBounds.min.y < viewRect.min.y)
            {
                delta.y = viewRect.min.y - childBounds.min.y;
            }
            if (childBounds.max.x > viewRect.max.x)
            {
                delta.x = viewRect.max.x - childBounds.max.x;
            }
            else if (childBounds.min.x < viewRect.min.x)
            {
                delta.x = viewRect.min.x - childBounds.min.x;
            }
            scrollRect.content.anchoredPosition += delta;
        }
    }
}
