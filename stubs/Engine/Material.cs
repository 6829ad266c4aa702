// Stand-in for Unity's Material: an asset the renderers refer to by reference; nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
