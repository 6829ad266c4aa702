/*
 * Saves and restores the position, rotation and both velocities of a Rigidbody2D, using a
 * RewinderRigidBody2DRecord. Init must run first, because it fills the cached body that GetState
 * and SetState use. Each GetState call returns a new record.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Records the position, rotation and velocities of the Rigidbody2D on its object.
	/// </summary>
	[RequireComponent(typeof(Rigidbody2D))]
	public class RewinderForRigidBody2D : Rewinder
	{
		protected Rigidbody2D rigidbody2D;

		public class RewinderRigidBody2DRecord
		{
			public Vector2 Position;
			/// <summary>
			/// Rigidbody2D rotation, in degrees.
			/// </summary>
			public float Rotation;
			public Vector2 Velocity;
			public float AngularVelocity;

			public RewinderRigidBody2DRecord(Vector2 position, float rotation, Vector2 velocity, float angularVelocity)
			{
				Position = position;
				Rotation = rotation;
				Velocity = velocity;
				AngularVelocity = angularVelocity;
			}
		}

		public override void Init()
		{
			rigidbody2D = GetComponent<Rigidbody2D>();
		}

		public override object GetState()
		{
			return new RewinderRigidBody2DRecord(rigidbody2D.position, rigidbody2D.rotation, rigidbody2D.velocity, rigidbody2D.angularVelocity);
		}

		public override void SetState(object state)
		{
			// The cast throws an InvalidCastException when state comes from another rewinder type.
			var record = (RewinderRigidBody2DRecord)state;
			rigidbody2D.position = record.Position;
			rigidbody2D.rotation = record.Rotation;
			rigidbody2D.velocity = record.Velocity;
			rigidbody2D.angularVelocity = record.AngularVelocity;
		}
	}
}
