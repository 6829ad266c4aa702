// Stand-in for Unity's Ray and RaycastHit: a ray with a unit direction and what a cast against it hit.
namespace UnityEngine
{
    public struct Ray
    {
        /// <summary>The direction is normalized, as in Unity.</summary>
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; }
        public Vector3 direction { get; }

        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    /// <summary>
    /// As in Unity, point, normal and distance can be set; triangleIndex is read-only and backed by
    /// the internal field m_FaceID.
    /// </summary>
    public struct RaycastHit
    {
#pragma warning disable CS0649 // set by reflection, as triangleIndex has no setter in Unity
        internal uint m_FaceID;
#pragma warning restore CS0649

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int triangleIndex => (int)m_FaceID;
    }
}
