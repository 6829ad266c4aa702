using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Use this script if you want to deactivate certain rewinders when the player uses the
	/// time machine. Just add this script to an object which has other rewinders.
	/// Alternatively you can also change the AffectedByTimeMachine directly in the code like: 
	/// GetComponent<Rewinder>().AffectedByTimeMachine = true/false
	/// </summary>
	public class RewindersForTimeMachineInLevel : MonoBehaviour
	{
		/// <summary>
		/// Only a marker read by other scripts; this class has no logic of its own.
		/// </summary>
		public bool AffectedByTimeMachine = true;
	}
}
