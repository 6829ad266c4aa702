/*
 * A UI progress bar that stores a 0–1 progress value and pushes it to a filled Image. The fill
 * amount is remapped into the fillRemapStart–fillRemapEnd window, and the fill colour comes from a
 * gradient. The background image is given a fixed colour. All visual updates happen only through
 * the Progress setter.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace zenvelin
{
    public class UiProgressBar : MonoBehaviour
    {
        public Image Fill;
        public Image Background;
        public Gradient FillColorGradient;
        public Color BackgroundColor = Color.white;

        [SerializeField]
        [Range(0f, 1f)]
        protected float progress;
        /// <summary>
        /// Writing this property is the only way the images get refreshed. Changing the serialized
        /// field directly updates nothing on screen.
        /// </summary>
        public float Progress
        {
            get => progress;
            set => setProgress(value);
        }

        [SerializeField]
        [Range(0f, 1f), Tooltip("Remapping allows to start the progress bar fill further in. Use if your graphics have a full transparent border at the start.\nUsage:\n 1. set Progress to 0.\n 2. Increase until you see the you progress bar image showing progress." )]
        protected float fillRemapStart;

        [SerializeField]
        [Range(0f, 1f), Tooltip("Remapping allows to end the progress bar fill further in. Use if your graphics have a full transparent border at the end.\nUsage:\n 1. set Progress to 1.\n 2. Decrease until you see the you progress bar image showing no more progress.")]
        protected float fillRemapEnd = 1f;

        /// <summary>
        /// The Range attribute limits only the inspector, and this method does not clamp, so values
        /// outside 0–1 pass straight into the fill calculation.
        /// </summary>
        protected virtual void setProgress(float progress)
        {
            this.progress = progress;

            if (Fill != null)
            {
                // Other image types are left untouched, because fillAmount only has a visible
                // effect on Filled images.
                if (Fill.type == Image.Type.Filled)
                {
                    var range = (fillRemapEnd - fillRemapStart);
                    // Example: start 0.1, end 0.9, progress 0.5 gives range 0.8, then 0.4, so
                    // fillAmount is 0.5. Progress 0 gives 0.1 and progress 1 gives 0.9.
                    var progressInRange = progress * range;
                    Fill.fillAmount = fillRemapStart + progressInRange;
                    // The gradient is sampled with the raw progress, not the remapped fill amount.
                    Fill.color = FillColorGradient.Evaluate(this.progress);
                }
            }

            if (Background != null)
            {
                Background.color = BackgroundColor;
            }
        }
    }
}
