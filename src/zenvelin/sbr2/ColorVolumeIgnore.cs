/*
 * Marker component: meshes carrying it are excluded from ColorVolumeBaker's mesh cache.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
    [RequireComponent(typeof(MeshFilter))]
    public class ColorVolumeIgnore : MonoBehaviour
    {
    }
}
