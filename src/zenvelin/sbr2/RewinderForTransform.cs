/*
 * Saves and restores its object's local position, local rotation, local scale and active flag,
 * using a RewinderTransformRecord. It reads its own transform directly, so it needs no Init.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Records the local pose and the active flag of its object.
	/// </summary>
	public class RewinderForTransform : Rewinder
	{
		public class RewinderTransformRecord
		{
			public Vector3 LocalPosition;
			public Quaternion LocalRotation;
			public Vector3 LocalScale;
			public bool IsActive;

			public RewinderTransformRecord(Vector3 localPosition, Quaternion localRotation, Vector3 localScale, bool isActive)
			{
				LocalPosition = localPosition;
				LocalRotation = localRotation;
				LocalScale = localScale;
				IsActive = isActive;
			}
		}

		public override object GetState()
		{
			// activeSelf is the object's own flag, so a parent's inactive state is not recorded.
			return new RewinderTransformRecord(transform.localPosition, transform.localRotation, transform.localScale, gameObject.activeSelf);
		}

		public override void SetState(object state)
		{
			var record = (RewinderTransformRecord)state;
			transform.localPosition = record.LocalPosition;
			transform.localRotation = record.LocalRotation;
			transform.localScale = record.LocalScale;
			gameObject.SetActive(record.IsActive);
		}
	}
}
