/*
 * Exposes a HingeJoint2D reference; the attribute makes sure the object has one.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
    [RequireComponent(typeof(HingeJoint2D))]
    public class HingeJoint2DHelper : MonoBehaviour
    {
        public HingeJoint2D HingeJoint2D;
    }
}
