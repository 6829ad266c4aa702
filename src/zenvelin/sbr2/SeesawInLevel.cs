/*
 * Holds a hinge joint reference, and Reset turns this object's mesh renderer back on.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	public class SeesawInLevel : MonoBehaviour
	{
		public HingeJoint2D HingeJoint;

		public void Reset()
		{
			GetComponent<MeshRenderer>().enabled = true;
		}
	}

}
