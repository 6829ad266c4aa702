/*
 * Refreshes the bounds of the ColorVolume on the same object every frame, in edit mode too. Its
 * containment tests therefore follow moves without a manual UpdateBounds call.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace zenvelin.sbr2
{
    [RequireComponent(typeof(ColorVolume)), ExecuteAlways]
    public class ColorVolumePointLight : MonoBehaviour
    {
        protected ColorVolume volume;

        void Awake()
        {
            volume = GetComponent<ColorVolume>();
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        void Update()
        {
            volume.UpdateBounds();
        }

        void Reset()
        {
            volume = GetComponent<ColorVolume>();
        }
    }
}
