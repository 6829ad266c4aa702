/*
 * Tints an object by the volumes that contain its position, checked every UpdateEveryNthFrame
 * frames. Volumes that do not ignore receivers set a target color, blended through
 * ColorVolumeBaker when several overlap. ColorVolumeTintStrength then pulls that target toward
 * DefaultColor. Color then jumps or animates from its current value to the target, and
 * OnColorChanged reports each step.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace zenvelin.sbr2
{
    public class ColorVolumeReceiver : MonoBehaviour
    {
        public delegate void OnColorChangedDelegate(Color oldColor, Color newColor, float transitionProgress, bool isInAnyVolume);
        public OnColorChangedDelegate OnColorChanged;

        [Range(0f, 1f)]
        public float ColorVolumeTintStrength = 1f;

        [Tooltip("The color if not in a volume.")]
        public Color DefaultColor = Color.white;

        public Color Color = Color.white;

        protected Color startColor = Color.white;
        protected Color endColor = Color.white;
        public int UpdateEveryNthFrame = 2;
        /// <summary>
        /// Starting at 3 makes the first Update evaluate at once with the default of 2: 3 becomes
        /// 4, and 4 % 2 is 0.
        /// </summary>
        protected int frameCount = 3;

        public bool AnimateColorChange = true;
        [Range(0f, 10f)]
        public float AnimationDurationInSec = 0.1f;
        protected float animationProgress = 1f;

        protected List<ColorVolume> volumes;
        /// <summary>
        /// The volumes are found once on first use and never refreshed, so volumes added or enabled
        /// later are not seen.
        /// </summary>
        protected List<ColorVolume> Volumes
        {
            get
            {
                if (volumes == null)
                {
                    volumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: false);
                }
                return volumes;
            }
        }

        protected List<ColorVolume> tmpIntersectingVolumes;

        void Update()
		{
            frameCount++;

            if (frameCount % UpdateEveryNthFrame == 0)
            {
                frameCount = 0;
                Color targetColor = endColor;
                bool isInVolume;
                if (tmpIntersectingVolumes == null || tmpIntersectingVolumes.Capacity != Volumes.Capacity)
                {
                    tmpIntersectingVolumes = new List<ColorVolume>(Volumes.Count);
                }
                tmpIntersectingVolumes.Clear();
                for (int i = 0; i < Volumes.Count; i++)
                {
                    if (!Volumes[i].IgnoredByReceivers && Volumes[i].ContainsPoint(transform.position))
                    {
                        tmpIntersectingVolumes.Add(Volumes[i]);
                    }
                }

                if (tmpIntersectingVolumes.Count > 0)
                {
                    isInVolume = true;
                    // The target is later pulled toward DefaultColor by ColorVolumeTintStrength.
                    // Example: a white default, a black volume and strength 0.5 give mid gray.
                    if (tmpIntersectingVolumes.Count == 1)
                    {
                        // A single volume gives its flat Color. Curves only take part when two or
                        // more volumes overlap and BlendVolumes runs.
                        targetColor = tmpIntersectingVolumes.FirstNonAlloc().Color;
                    }
                    else
                    {
                        targetColor = ColorVolumeBaker.BlendVolumes(tmpIntersectingVolumes, transform.position);
                    }

                    // Apply tint option (only to volume colors)
                    targetColor = Color.Lerp(DefaultColor, targetColor, ColorVolumeTintStrength);
                }
                else
                {
                    isInVolume = false;
                    targetColor = DefaultColor; // Apply default color if not within a volume.
                }

                // update end/target color (always)
                if (Vector4.SqrMagnitude(targetColor - endColor) > 0.001f)
                {
                    // A change counts only when the squared RGBA distance to the current target
                    // exceeds 0.001. Restarting from the present Color lets a retarget in
                    // mid-animation continue without a jump. Durations under 0.001 seconds apply
                    // instantly.
                    if (AnimateColorChange && AnimationDurationInSec >= 0.001f)
                    {
                        animationProgress = 0f;
                        startColor = Color;
                        endColor = targetColor;
                        OnColorChanged?.Invoke(Color, startColor, animationProgress, isInVolume);
                    }
                    else
                    {
                        animationProgress = 1f;
                        endColor = targetColor;
                        Color = targetColor;
                        OnColorChanged?.Invoke(Color, targetColor, 1f, isInVolume);
                    }
                }

                // update current color
                if (AnimateColorChange && (animationProgress < 1f || Vector4.SqrMagnitude(Color - endColor) > 0.001f))
                {
                    var oldColor = Color;
                    // Progress advances by the time of N frames, because this runs only every Nth
                    // frame. At 60 fps, with N of 2 and 0.1 seconds, each step adds about 0.33, so
                    // the change takes about six frames, roughly 0.1 seconds.
                    animationProgress += Time.deltaTime * UpdateEveryNthFrame / AnimationDurationInSec; 
                    if (animationProgress > 1f)
                        animationProgress = 1f;
                    Color = Color.Lerp(startColor, endColor, animationProgress);
                    OnColorChanged?.Invoke(oldColor, Color, animationProgress, isInVolume);
                }
			}
        }
    }
}
