/*
 * Defines a colored region as a polygon of local 2D points extruded along the object's forward
 * axis by Depth. UpdateBounds turns the points into a world-space box and a radius for the tint
 * curve. ContainsPoint tests the box first and the exact polygon second, so the box must be
 * refreshed after the transform or the points change. GetColorAt gives either the flat Color or,
 * with UseCurve, a blend from a start color that depends on distance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    public class ColorVolume : MonoBehaviour
    {
        [Header("Volume")]
        public float Depth = 20f;

        public LayerMask ReceivingLayers = ~0;

        [Tooltip("Should ColorVolumeReceivers ignore this volume?")]
        public bool IgnoredByReceivers = false;

        [Tooltip("In case of overlapping volumes higher priority ones will override those with lower priority.\nOverlapping volumes with the same priority will order randomly.")]
        public int Priority;

        [Tooltip("In case of overlapping we have to decide which volume defines how colors are blended.")]
        public int ColorBlendPriority;

        public Bounds Bounds { get { return boundsInWorldSpace; } }

        /// <summary>
        /// Priority outweighs ColorBlendPriority by a factor of 1000. Priority 2 with
        /// ColorBlendPriority 5 gives 2005. This ranks above any Priority 1 volume as long as every
        /// ColorBlendPriority lies between 0 and 999.
        /// </summary>
        public int TotalPriority => Priority * 1000 + ColorBlendPriority;

        [Header("Color")]
        [HideInInspector]
        public Color Color = new Color(0.7f, 0.7f, 0.7f, 1f);

        public bool UseCurve = false;

        public bool CurveSphereShape = false;

        public AnimationCurve Curve = AnimationCurve.Linear(0f, 1f, 1f, 0f);

        public Vector3 CurveCenter = Vector3.zero;

        [SerializeField]
        [Header("Data")]
        protected Vector2[] points;

        [SerializeField, HideInInspector]
        protected Bounds boundsInWorldSpace;
        /// <summary>
        /// The largest XY distance from the transform position to any world-space polygon point.
        /// GetTintFactorAt divides by it, so the farthest point maps to 1.
        /// </summary>
        [SerializeField, HideInInspector]
        protected float maxDistanceToCenterXY;

        public Vector2[] Points
        {
            get { return points; }
            set { points = value; }
        }

        void Awake()
        {
            var poly2D = GetComponent<PolygonCollider2D>();
            // Remove any collider.
            if (poly2D != null)
            {
                Destroy(poly2D);
            }
        }

        /**
         * The tint factor of the volume in world space.
         */
        public float GetTintFactorAt(Vector3 pointInWorldSpace)
        {
            // The distance from transform.position plus CurveCenter, divided by
            // maxDistanceToCenterXY, is clamped to 0..1 and fed to Curve. The sphere mode measures
            // in 3D; the other mode drops z. Example: a radius of 10 and a point 5 away give 0.5,
            // which the default linear curve maps to 0.5.
            if (CurveSphereShape)
            {
                return Curve.Evaluate(Mathf.Clamp(Vector3.Distance(transform.position + CurveCenter, pointInWorldSpace) / maxDistanceToCenterXY, 0f, 1f));
            }
            else
            {
                return Curve.Evaluate(Mathf.Clamp(Vector2.Distance(transform.position + CurveCenter, pointInWorldSpace) / maxDistanceToCenterXY, 0f, 1f));
            }
        }

        public Color GetColorAt(Vector3 pointInWorldSpace, Color startColor)
        {
            if (UseCurve)
            {
                return Color.Lerp(startColor, Color, GetTintFactorAt(pointInWorldSpace));
            }
            else
            {
                return Color;
            }
        }

        /**
         * The pointInWorldSpace is compared to the local polygon. Keep in mind that this is not using centers but rather the true points of the polygon.
         */
        public bool ContainsPoint(Vector3 pointInWorldSpace)
        {
            // Both tests rely on UpdateBounds having run since the last move or point edit. The
            // polygon test gets the point in local space, which is how points are stored.
            return boundsInWorldSpace.Contains(pointInWorldSpace) 
                && UtilsPolygons.ContainsPoint(points, transform.InverseTransformPoint(pointInWorldSpace));
        }

        public void UpdateBounds()
        {
            if (points != null)
            {
                // The box spans the points' world XY extent and is centred on their midpoint in XY
                // and on the transform in Z. It is as deep as Depth after the transform's scale.
                // Example: world x from -2 to 4 gives a width of 6 centred at 1.
                IEnumerable<Vector3> points_ws = points.Select(p => transform.TransformPoint(p));
                float max_x = points_ws.Max(v => v.x);
                float min_x = points_ws.Min(v => v.x);
                float max_y = points_ws.Max(v => v.y);
                float min_y = points_ws.Min(v => v.y);
                float dx = max_x - min_x;
                float dy = max_y - min_y;
                float dz = transform.TransformVector(Vector3.forward * Depth).magnitude;
                boundsInWorldSpace = new Bounds(new Vector3(min_x + dx * 0.5f, min_y + dy * 0.5f, transform.position.z), 
                                                new Vector3(dx, dy, dz));

                maxDistanceToCenterXY = points_ws.Max(p => Vector2.Distance(transform.position, p));
            }
        }

        public void Bake(bool rebuildCache = false)
        {
            UpdateBounds();
            ColorVolumeBaker.Bake(includeInactive: false, rebuildCache: rebuildCache);
        }

        public void ScaleBy(float scale)
        {
            // The factor never falls below 0.1: scale 0.2 gives 1.2, and scale -0.95 gives 0.1.
            // Points scale around the local origin, and the bounds stay stale until UpdateBounds
            // runs.
            var factor = Mathf.Max(0.1f, 1f + scale);

            for (int i = 0; i < points.Length; i++)
            {
                points[i] = points[i] * factor;
            }
        }
    }
}
