using UnityEngine;

namespace zenvelin
{
    /// <summary>
    /// Holds the InputMatrix that a group of screens share.
    /// </summary>
    public class InputMatrixProvider : MonoBehaviour
    {
        public InputMatrix InputMatrix = new InputMatrix();
    }
}
