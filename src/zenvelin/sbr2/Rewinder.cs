using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Records and puts back one part of an object's state, for resets and the time machine.
	/// </summary>
	public abstract class Rewinder : MonoBehaviour
	{
		/// <summary>
		/// Whether the time machine rewinds this part.
		/// </summary>
		public bool AffectedByTimeMachine = true;

		/// <summary>
		/// Looks up what the rewinder records; call it before GetState or SetState.
		/// </summary>
		public virtual void Init()
		{
		}

		public abstract object GetState();

		/// <summary>
		/// state must be a record produced by GetState of the same rewinder type.
		/// </summary>
		public abstract void SetState(object state);
	}
}
