// Stand-in for Unity's renderer and 2D joint components: they hold what the scripts set; nothing is drawn.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class HingeJoint2D : Behaviour
    {
    }
}
