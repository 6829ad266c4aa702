// Stand-in for Unity UI (UnityEngine.UI): Image, Selectable and ScrollRect keep what the scripts set; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public enum Type
        {
            Simple = 0,
            Filled = 3,
        }

        private float fill = 1f;

        public Type type { get; set; }

        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }

        public Color color { get; set; } = Color.white;
    }

    /// <summary>Every enabled Selectable is listed while it is enabled.</summary>
    public class Selectable : MonoBehaviour
    {
        private static readonly List<Selectable> selectables = new List<Selectable>();

        public static int allSelectableCount => selectables.Count;

        public static Selectable[] allSelectablesArray => selectables.ToArray();

        protected virtual void OnEnable() => selectables.Add(this);

        protected virtual void OnDisable() => selectables.Remove(this);

        internal static void Reset() => selectables.Clear();
    }

    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
    }
}
