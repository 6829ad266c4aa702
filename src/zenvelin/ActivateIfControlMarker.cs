using UnityEngine;

namespace zenvelin
{
    /// <summary>
    /// Marks UI by the kind of control it is meant for.
    /// </summary>
    public class ActivateIfControlMarker : MonoBehaviour
    {
        public enum Mark
        {
            Touch,
            Keyboard,
            Controller
        }
    }
}
