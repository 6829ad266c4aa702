// Stand-in for Unity's PolygonCollider2D: a component that can be found and destroyed; no physics.
namespace UnityEngine
{
    public class PolygonCollider2D : Behaviour
    {
    }
}
