/*
 * Keeps a list of width and top-offset data in step with the points of the SpriteShapeController
 * spline on the same object. UpdateMetaPoints rebuilds Points in spline order, reusing an entry
 * whose stored position lies at a spline point and creating one from the Default fields otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.U2D;

namespace zenvelin.sbr2
{
    [RequireComponent(typeof(SpriteShapeController))]
    public class SpriteShapeMetaPoints : MonoBehaviour
    {
        [System.Serializable]
        public class MetaPoint
        {
            public Vector2 Position;
            public float WidthFront;
            public float WidthBack;
            public float OffsetTopExtra = 0f;

            public MetaPoint(Vector2 position, float widthFront, float widthBack, float offsetTopExtra)
            {
                Position = position;
                WidthFront = widthFront;
                WidthBack = widthBack;
                OffsetTopExtra = offsetTopExtra;
            }

            /// <summary>
            /// Restores fixed values 1, 1 and 0, not the component's Default fields, and leaves
            /// Position untouched.
            /// </summary>
            public void Reset()
            {
                WidthFront = 1f;
                WidthBack = 1f;
                OffsetTopExtra = 0f;
            }

            public MetaPoint Copy()
            {
                return new MetaPoint(Position, WidthFront, WidthBack, OffsetTopExtra);
            }
        }

        public float DefaultWidthFront = 1f;
        public float DefaultWidthBack = 1f;
        public float DefaultOffsetTop = 0f;

        public List<MetaPoint> Points = new List<MetaPoint>();

        protected SpriteShapeController controller;
        /// <summary>
        /// Looked up once with GetComponent and cached; RequireComponent keeps the controller on
        /// the same object.
        /// </summary>
        public SpriteShapeController Controller
        {
            get
            {
                if (controller == null)
                    controller = GetComponent<SpriteShapeController>();

                return controller;
            }
        }

        public void UpdateMetaPoints()
        {
            var newList = new List<MetaPoint>();

            MetaPoint newMetaPoint;
            for (int i = 0; i < Controller.spline.GetPointCount(); i++)
            {
                // A squared distance under 0.001 means within about 0.0316 units; the first
                // matching entry wins, and a point moved farther than that gets fresh defaults.
                newMetaPoint = Points.FirstOrDefault(p => Vector2.SqrMagnitude((Vector2)Controller.spline.GetPosition(i) - p.Position) < 0.001f);
                if (newMetaPoint == null)
                    newMetaPoint = new MetaPoint(Controller.spline.GetPosition(i), DefaultWidthFront, DefaultWidthBack, DefaultOffsetTop);

                newList.Add(newMetaPoint);
            }

            // Entries matching no spline point are dropped; refilling the same list keeps the List
            // instance that other references hold.
            Points.Clear();
            Points.AddRange(newList);
        }
    }
}
