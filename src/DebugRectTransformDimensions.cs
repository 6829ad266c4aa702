/*
 * Copies a RectTransform's position, size and rect values into public fields on every Update, in
 * edit mode too, so they can be read in the inspector. It also stores its bounds relative to the
 * viewport of the nearest parent ScrollRect.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class DebugRectTransformDimensions : MonoBehaviour
{
    public Vector3 LocalPos;
    public Vector3 AnchoredPos;
    public Vector2 RectMin;
    public Vector2 RectMax;
    public float RectWidth;
    public float RectHeight;
    public Vector2 SizeDelta;
    public Bounds BoundsInViewport;

    private void Update()
    {
        Debug.Log(name);
        var rect = GetComponent<RectTransform>();
        var r = rect.rect;
        
        LocalPos = rect.localPosition;
        AnchoredPos = rect.anchoredPosition;
        RectMin = r.min;
        RectMax = r.max;
        RectWidth = r.width;
        RectHeight = r.height;
        SizeDelta = rect.sizeDelta;
        // The bounds are measured in the coordinate space of the ScrollRect's viewport.
        var scrollRect = GetComponentInParent<ScrollRect>();
        BoundsInViewport = RectTransformUtility.CalculateRelativeRectTransformBounds(scrollRect.viewport, rect);
    }
}
