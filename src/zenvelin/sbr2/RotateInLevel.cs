/*
 * Rotates its own transform about local z in steps: each cycle turns RotationPerCycle degrees over
 * RotationDuration, then holds for IntervalDuration. The angle is derived from the accumulated
 * timer and initialRotation instead of being added per frame, so a rewind only needs to restore
 * the timer.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	public class RotateInLevel : MonoBehaviour, IRewindable
	{
		public GameTimeReference GameTimescale;

		[SerializeField]
		protected float RotationPerCycle = 90f;
		[SerializeField]
		protected float RotationDuration = 2f;
		[SerializeField]
		protected float IntervalDuration = 2f;

		protected Transform target;
		protected float timer;
		protected float initialRotation; // initial localRotation.eulerAngles.z
		protected bool paused;

		public void Awake()
		{
			target = this.transform;
			initialRotation = target.localRotation.eulerAngles.z;
		}

		public void Update()
		{
			if (paused)
				return;

			// Advances by the game timescale reference's delta, not by Time.deltaTime.
			timer += GameTimescale.deltaTime;

			// With 90 degrees, 2 s rotation and 2 s interval: at timer 5 the cycle position is 1
			// and one cycle is done, giving initial + 90 + 45 = initial + 135; at timer 7 the
			// position is 3, past the rotation phase, giving initial + 180.
			float currentTimePosOnCycle = timer % (RotationDuration + IntervalDuration);
			int cyclesDone = Mathf.FloorToInt(timer / (RotationDuration + IntervalDuration));
			float rotation;

			if (currentTimePosOnCycle <= RotationDuration)
			{
				rotation = initialRotation + cyclesDone * RotationPerCycle + RotationPerCycle * (currentTimePosOnCycle / RotationDuration);
				target.SetLocalEulerAngleZ(rotation);
			}
			else
			{
				rotation = initialRotation + (cyclesDone + 1) * RotationPerCycle;
				target.SetLocalEulerAngleZ(rotation); // rotation is already at max, just make it's exact
			}
		}

		public void SetPaused(bool paused)
		{
			this.paused = paused;
		}

		/// <summary>
		/// Each setter zeroes the timer, so the next Update recomputes the angle from
		/// initialRotation and the sequence restarts from the start angle.
		/// </summary>
		public void SetRotationPerCycle(float rotation)
		{
			timer = 0;
			RotationPerCycle = rotation;
		}

		public void SetRotationDuration(float duration)
		{
			timer = 0;
			RotationDuration = duration;
		}

		public void SetIntervalDuration(float duration)
		{
			timer = 0;
			IntervalDuration = duration;
		}

		public void Reset()
		{
			timer = 0;
			if (target != null)
			{
				target.SetLocalEulerAngleZ(initialRotation);
			}
		}

		public class RewindableRotateInLevel
		{
			public float Timer;

			public RewindableRotateInLevel(float Timer)
			{
				this.Timer = Timer;
			}

			public override string ToString()
			{
				return " * RewindableRotateInLevel" + "\n" +
					"    - Timer: " + Timer + "\n";
			}
		}

		public void RewindSetState(object state)
		{
			var record = state as RewindableRotateInLevel;
			// Updates the angle at once, also while paused, so a rewind shows the restored
			// rotation; Update runs unpaused and adds the frame's delta time, which is taken off
			// first, and the timer is then the record's.
			bool wasPaused = paused;
			paused = false;
			timer = record.Timer - GameTimescale.deltaTime;
			Update();
			timer = record.Timer;
			paused = wasPaused;
		}

		public object RewindGetState()
		{
			return new RewindableRotateInLevel(timer);
		}
	}
}
