// Stand-in for Unity's RectTransform, Rect and RectTransformUtility, with the anchors at the centre of the parent's rect.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public Vector2 min => new Vector2(x, y);
        public Vector2 max => new Vector2(x + width, y + height);
    }

    /// <summary>
    /// A Transform with a rect around its pivot. The anchors lie together at the centre of the
    /// parent's rect, so the rect's size is sizeDelta.
    /// </summary>
    public class RectTransform : Transform
    {
        internal RectTransform() { }

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        /// <summary>The pivot's position from the anchors.</summary>
        public Vector2 anchoredPosition
        {
            get => (Vector2)localPosition - AnchorPoint();
            set
            {
                var anchored = AnchorPoint() + value;
                localPosition = new Vector3(anchored.x, anchored.y, localPosition.z);
            }
        }

        private Vector2 AnchorPoint()
        {
            if (!(parent is RectTransform parentRect))
                return Vector2.zero;
            var r = parentRect.rect;
            return new Vector2(r.x + r.width * 0.5f, r.y + r.height * 0.5f);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>The bounds, in root's local space, of the rects of child and its active children.</summary>
        public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
        {
            var rects = child.GetComponentsInChildren<RectTransform>(false);
            if (rects.Length == 0)
                return new Bounds(Vector3.zero, Vector3.zero);
            var min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            var max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            foreach (var rectTransform in rects)
            {
                var r = rectTransform.rect;
                foreach (var corner in new[] { r.min, new Vector2(r.x, r.max.y), r.max, new Vector2(r.max.x, r.y) })
                {
                    var p = root.InverseTransformPoint(rectTransform.TransformPoint(corner));
                    min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                    max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
                }
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }
}
