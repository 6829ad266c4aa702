/*
 * Awake initialises the two required rewinders and keeps their first states, and Reset passes
 * those stored states back to SetState.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Stores the initial rigidbody and transform state and restores it on Reset().
	/// </summary>
	[RequireComponent(typeof(RewinderForRigidBody2D))]
	[RequireComponent(typeof(RewinderForTransform))]
	[ExecuteInEditMode]
	public class RigidbodyInLevel : MonoBehaviour
	{
		[Tooltip("Whether or not to record it as active in the very first record in the RewinderForTransform.")]
		public bool StartsActive = true;

		protected RewinderForRigidBody2D rewinderForRigidbody2D;
		protected RewinderForTransform rewinderForTransform;

		protected object rigidbodyInitState;
		protected RewinderForTransform.RewinderTransformRecord transformInitState;

		private void Awake()
		{
			rewinderForRigidbody2D = GetComponentInChildren<RewinderForRigidBody2D>();
			rewinderForRigidbody2D.Init();
			rigidbodyInitState = rewinderForRigidbody2D.GetState();

			rewinderForTransform = GetComponentInChildren<RewinderForTransform>();
			rewinderForTransform.Init();
			transformInitState = (RewinderForTransform.RewinderTransformRecord)rewinderForTransform.GetState();
			// The stored initial record carries StartsActive in place of whatever active state the
			// object had at Awake.
			transformInitState.IsActive = StartsActive;
		}

		public virtual void Reset()
		{
			// Both rewinders are assigned in Awake, so this check skips the restore when Awake has
			// not run.
			if (rewinderForRigidbody2D != null)
			{
				rewinderForRigidbody2D.SetState(rigidbodyInitState);
				rewinderForTransform.SetState(transformInitState);
			}
		}
	}
}
