// Stand-in for the ClipperLib polygon clipper: the members the scripts call, handing the clipping on to Clipper2.
using System.Collections.Generic;
using Clipper2Lib;

namespace ClipperLib
{
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long X, long Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }

    public enum PolyType { ptSubject, ptClip }

    public enum ClipType { ctIntersection = (int)Clipper2Lib.ClipType.Intersection }

    public enum PolyFillType { pftEvenOdd = (int)FillRule.EvenOdd }

    public class Clipper
    {
        private readonly Clipper64 clipper = new Clipper64();

        /// <summary>False, and nothing added, for a path too short to be a polygon (or a line when open).</summary>
        public bool AddPath(List<IntPoint> pg, PolyType polyType, bool Closed)
        {
            if (pg.Count < (Closed ? 3 : 2))
                return false;
            var path = new Path64(pg.Count);
            foreach (var p in pg)
                path.Add(new Point64(p.X, p.Y));
            if (polyType == PolyType.ptClip)
                clipper.AddClip(path);
            else if (Closed)
                clipper.AddSubject(path);
            else
                clipper.AddOpenSubject(path);
            return true;
        }

        /// <summary>Replaces the solution with the closed polygons of the operation.</summary>
        public bool Execute(ClipType clipType, List<List<IntPoint>> solution, PolyFillType FillType)
        {
            var result = new Paths64();
            bool succeeded = clipper.Execute((Clipper2Lib.ClipType)clipType, (FillRule)FillType, result);
            solution.Clear();
            foreach (var path in result)
            {
                var points = new List<IntPoint>(path.Count);
                foreach (var p in path)
                    points.Add(new IntPoint(p.X, p.Y));
                solution.Add(points);
            }
            return succeeded;
        }

        public void Clear() => clipper.Clear();
    }
}
