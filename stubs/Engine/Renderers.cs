// Stand-in for Unity's Sprite, renderer components and HingeJoint2D: they hold what the scripts set; nothing is drawn.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        private Material[] materials = new Material[0];

        /// <summary>A copy of the material slots; assigning replaces them all.</summary>
        public Material[] sharedMaterials
        {
            get => (Material[])materials.Clone();
            set => materials = (Material[])value.Clone();
        }

        /// <summary>The first slot; assigning replaces only that one (or makes it on a renderer without any).</summary>
        public Material sharedMaterial
        {
            get => materials.Length > 0 ? materials[0] : null;
            set
            {
                if (materials.Length == 0)
                    materials = new Material[1];
                materials[0] = value;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class MeshRenderer : Renderer
    {
        /// <summary>The box around the mesh filter's mesh bounds, in world space.</summary>
        public Bounds bounds
        {
            get
            {
                var local = GetComponent<MeshFilter>().sharedMesh.bounds;
                var world = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
                for (int corner = 0; corner < 8; corner++)
                {
                    var sign = new Vector3((corner & 1) == 0 ? -1f : 1f, (corner & 2) == 0 ? -1f : 1f, (corner & 4) == 0 ? -1f : 1f);
                    world.Encapsulate(transform.TransformPoint(local.center + Vector3.Scale(local.extents, sign)));
                }
                return world;
            }
        }
    }

    public class HingeJoint2D : Behaviour
    {
    }
}
