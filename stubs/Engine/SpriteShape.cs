// Stand-in for the 2D SpriteShape package (UnityEngine.U2D): a controller and its spline of points; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.U2D
{
    public class Spline
    {
        private readonly List<Vector3> positions = new List<Vector3>();

        public int GetPointCount() => positions.Count;

        public Vector3 GetPosition(int index) => positions[index];

        public void InsertPointAt(int index, Vector3 point) => positions.Insert(index, point);
    }

    public class SpriteShapeController : MonoBehaviour
    {
        public Spline spline { get; } = new Spline();
    }
}
