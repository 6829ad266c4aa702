using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Marks the object that moves a level object along its path; switching the object off stops
	/// the movement.
	/// </summary>
	public class MovementOnPathInLevel : MonoBehaviour
	{
	}
}
