using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ClipperLib;

// This is mostly to create same size segments out of a collider which can then be used by the Item2DManager to
// determine which parts of a collider are visible to a player. This way only visible colliders need updating instead
// of all of them.
// NOTICE: Since an original PolygonCollider2D can overlap multiple segment colliders pickups can be seen multiple times.
// To avoid this filter and ignore these "double" results in the scripts which uses it.
// A segment collider is only created if it's not empty. So be sure to double check the null state.
namespace zenvelin.sbr2
{
	public static class ColliderDivider2D
	{
		/// <summary>
		/// Divide a collider into segments.
		/// The divided collider segments will be placed as new game objects as child to the provided collider.
		/// The divided collider segments are stored in a 2D transform array. If the resulting segment is null
		/// then it means that it's empty (outside of the source collider).
		/// </summary>
		/// <param name="collider"></param>
		/// <param name="segmentSize"></param>
		public static void Divide(PolygonCollider2D collider, float segmentSize)
		{

			Debug.Log("Collider points: " + collider.GetTotalPointCount());
			var root =  CreateNewGameObject(collider.transform, "ColliderSegments");
			
			
			// The collider is enabled while it is divided, and disabled at the end so the segments
			// replace it.
			collider.enabled = true;

			int pointCount = 0;
			int colliderCount = 0;
			// The grid is laid over the box of the collider's points in its local space, where the
			// segments are cut and placed, so a scaled or rotated transform leaves no part uncovered.
			// It starts 0.001 below the box's minimum and spans 0.002 more, so edges on the box fall
			// inside a cell.
			var localPoints = Enumerable.Range(0, collider.pathCount).SelectMany(i => collider.GetPath(i)).ToList();
			Vector2 localMin = new Vector2(localPoints.Min(p => p.x), localPoints.Min(p => p.y));
			Vector2 localSize = new Vector2(localPoints.Max(p => p.x), localPoints.Max(p => p.y)) - localMin;
			Vector2 start = localMin - new Vector2(0.001f, 0.001f);

			// Example: a 10.5-wide collider with segmentSize 2 gives CeilToInt(10.502/2) = 6
			// columns.
			int segmentsX = Mathf.CeilToInt((localSize.x + 0.002f) / segmentSize);
			int segmentsY = Mathf.CeilToInt((localSize.y + 0.002f) / segmentSize);
			Transform[,] segments = new Transform[segmentsX, segmentsY];

			Clipper clipper = new Clipper();

			for (int x = 0; x < segmentsX; x++)
			{
				for (int y = 0; y < segmentsY; y++)
				{
					// Clipper uses integer coordinates, so points are scaled by 1000, giving
					// millimetre precision in local space.
					for (int pathIndex = 0; pathIndex < collider.pathCount; pathIndex++)
					{
						clipper.AddPath(
							collider.GetPath(pathIndex)
								.Select(p => new IntPoint(
									Mathf.RoundToInt(p.x * 1000),
									Mathf.RoundToInt(p.y * 1000)
								))
								.ToList(), PolyType.ptSubject, true
						);
					}

					List<IntPoint> clippingRect = new List<IntPoint>
						{
							new IntPoint(
								Mathf.RoundToInt((start.x + x * segmentSize) * 1000),
								Mathf.RoundToInt((start.y + y * segmentSize) * 1000)),
							new IntPoint(
								Mathf.RoundToInt((start.x + x * segmentSize) * 1000),
								Mathf.RoundToInt((start.y + (y + 1) * segmentSize) * 1000)),
							new IntPoint(
								Mathf.RoundToInt((start.x + (x + 1) * segmentSize) * 1000),
								Mathf.RoundToInt((start.y + (y + 1) * segmentSize) * 1000)),
							new IntPoint(
								Mathf.RoundToInt((start.x + (x + 1) * segmentSize) * 1000),
								Mathf.RoundToInt((start.y + y * segmentSize) * 1000)),

						};
					clipper.AddPath(clippingRect, PolyType.ptClip, true);

					List<List<IntPoint>> polygons = new List<List<IntPoint>>();
					// Even-odd filling treats overlapping paths as holes in each other.
					clipper.Execute(ClipType.ctIntersection, polygons, PolyFillType.pftEvenOdd);


					// The clipper is reused, so it has to be cleared before the next cell adds its
					// paths again.
					clipper.Clear();

					if (polygons.Count > 0)
					{
						var child = CreateNewGameObject(root.transform, "ColliderSegment ("+colliderCount+")");

						// Each segment sits at its cell's corner, and its points are stored
						// relative to that corner.
						child.transform.localPosition = new Vector3(
							clippingRect[0].X / 1000f,
							clippingRect[0].Y / 1000f,
							0
						);
						colliderCount++;
						segments[x, y] = child.transform;

						foreach (var pointList in polygons)
						{
							pointCount += pointList.Count();
							// One collider per resulting polygon, since a cell can cut the shape
							// into separate pieces.
							var childCollider = child.AddComponent<PolygonCollider2D>();
							childCollider.points = pointList
								.Select(p => new Vector2(
									(float)(p.X - clippingRect[0].X) / 1000,
									(float)(p.Y - clippingRect[0].Y) / 1000
								))
								.ToArray();
						}
					}
					else
					{
						segments[x, y] = null;
					}

				}
			}
			Debug.Log("Divided collider points: " + pointCount);

			collider.enabled = false;

		}

		/// <summary>
		/// Tries to create a new game object as child of the specified parent.
		/// If an object with {name} is found underneath the parent then it gets destroyed first (if found).
		/// Afterwards it create a new object in the parent with the specified {name}.
		/// </summary>
		public static GameObject CreateNewGameObject(Transform parent, string name)
		{
			// Re-running replaces an earlier result with the same name instead of adding a copy;
			// DestroyImmediate also works in edit mode.
			Transform existingChild = parent.Find(name);
			if (existingChild != null)
			{
				Object.DestroyImmediate(existingChild.gameObject);
			}

			GameObject newGameObject = new GameObject(name);
			newGameObject.transform.SetParent(parent);
			newGameObject.transform.localPosition = Vector3.zero;
			newGameObject.transform.localScale = Vector3.one;
			newGameObject.transform.localRotation = Quaternion.identity;
			// Children take the parent's layer so physics and layer masks treat segments like the
			// source collider.
			newGameObject.layer = parent.gameObject.layer;
			return newGameObject;
		}

		/// <summary>
		/// Draws a closed outline; the last point joins back to the first.
		/// </summary>
		private static void DebugDraw(List<IntPoint> points, float z, Color color, float duration, PolygonCollider2D collider)
		{
			for (int i = 0; i < points.Count; i++)
			{
				IntPoint start = points[i];
				IntPoint end = points[(i + 1) % points.Count];

				Debug.DrawLine(
					collider.transform.TransformPoint(new Vector3(start.X / 1000f, start.Y / 1000f, z)),
					collider.transform.TransformPoint(new Vector3(end.X / 1000f, end.Y / 1000f, z)),
					 color, duration
				);
			}
		}
	}
}
