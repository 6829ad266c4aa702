// Stand-in for Unity's Mesh and MeshFilter: the vertex data lives in memory; the getters return copies and only the setters and SetColors write.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        private Vector3[] vertexArray = new Vector3[0];
        private int[] triangleArray = new int[0];
        private Color[] colorArray = new Color[0];

        public Vector3[] vertices
        {
            get => (Vector3[])vertexArray.Clone();
            set => vertexArray = (Vector3[])value.Clone();
        }

        /// <summary>Assigning the triangles recalculates the bounds, as in Unity.</summary>
        public int[] triangles
        {
            get => (int[])triangleArray.Clone();
            set
            {
                triangleArray = (int[])value.Clone();
                RecalculateBounds();
            }
        }

        private Vector3[] normalArray = new Vector3[0];

        /// <summary>Empty until recalculated.</summary>
        public Vector3[] normals => (Vector3[])normalArray.Clone();

        /// <summary>Each vertex gets the normalized sum of the face normals of its triangles, weighted by their area.</summary>
        public void RecalculateNormals()
        {
            var sums = new Vector3[vertexArray.Length];
            for (int i = 0; i + 2 < triangleArray.Length; i += 3)
            {
                var a = vertexArray[triangleArray[i]];
                var face = Vector3.Cross(vertexArray[triangleArray[i + 1]] - a, vertexArray[triangleArray[i + 2]] - a);
                for (int k = 0; k < 3; k++)
                    sums[triangleArray[i + k]] += face;
            }
            for (int i = 0; i < sums.Length; i++)
                sums[i] = sums[i].normalized;
            normalArray = sums;
        }

        /// <summary>Empty when the mesh has no vertex colours.</summary>
        public Color[] colors
        {
            get => (Color[])colorArray.Clone();
            set => colorArray = (Color[])value.Clone();
        }

        public void SetColors(Color[] inColors) => colors = inColors;

        /// <summary>The box around the vertices in the mesh's local space.</summary>
        public Bounds bounds { get; set; }

        public void RecalculateBounds()
        {
            var box = new Bounds(vertexArray.Length > 0 ? vertexArray[0] : Vector3.zero, Vector3.zero);
            foreach (var vertex in vertexArray)
                box.Encapsulate(vertex);
            bounds = box;
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
