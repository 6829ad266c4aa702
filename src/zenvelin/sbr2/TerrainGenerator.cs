using UnityEngine;

namespace zenvelin.sbr2
{
    /// <summary>
    /// The terrain of a level along the track. The track runs along X at the terrain's Z; the
    /// front bulge reaches out towards -Z and the back bulge towards +Z. The combined terrain mesh
    /// is level content, found on the child "Combined Terrain".
    /// </summary>
    public class TerrainGenerator : MonoBehaviour
    {
        /// <summary>
        /// Width of the track in Z, centred on the terrain.
        /// </summary>
        public float TrackWidth;

        /// <summary>
        /// How far the terrain reaches in front of the track edge (towards -Z).
        /// </summary>
        public float FrontBulgeWidth;

        /// <summary>
        /// How far the terrain reaches behind the track edge (towards +Z).
        /// </summary>
        public float BackBulgeWidth;
    }
}
