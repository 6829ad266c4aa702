/*
 * Moves a pickup toward a magnet transform and saves and restores its state for resets and
 * rewinds. Magnetize records the start position, and Update then lerps toward the magnet over
 * magnetTimeToCenter seconds unless paused. A trigger hides the pickup and ends the magnet flight.
 * Awake and OnCheckpointReached snapshot every child Rewinder, and ResetEverything restores the
 * initial or the checkpoint snapshot and then applies ActivateOnReset. RewindGetState and
 * RewindSetState carry the active flag and the magnet fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	// Pickups slowly fly to their center when magnetized.
	public class PickupInLevel : MonoBehaviour, IRewindable, ITriggerInLevelReceiver
	{
		[Tooltip("Whenever Reset() is called should the active state will be reset?\n"
			+ " RetainCurrentState = retain state before Reset() was called even rewindable,\n"
			+ " DoNothing = do nothing (maybe IRewindable handles it),\n"
			+ "  No = set inactive,\n"
			+ "  Yes = set active")]
		public ActivateOnResetBehaviour ActivateOnReset;
		/// <summary>
		/// Holds the active flag read at the start of ResetEverything, before rewinders change it,
		/// so RetainCurrentState can put it back.
		/// </summary>
		protected bool tmpActivateOnResetPreResetValue = false;

		protected Transform magnetCenter;
		protected Vector3 magnetPickupStartPos;
		protected bool magnetized;
		protected float magnetTime;
		/// <summary>
		/// Seconds the flight lasts; with 1, after 0.5 s of unpaused time the pickup is halfway
		/// from its start position to the magnet.
		/// </summary>
		protected float magnetTimeToCenter = 1f;
		protected bool paused;

		protected List<object> checkPointState;
		protected List<object> initialState;

		public bool IsMagnetized
		{
			get { return magnetized; }
		}

		public void Awake()
		{
			initialState = new List<object>();
			// Each rewinder is initialised before its state is read, and states are stored in the
			// order GetComponentsInChildren returns them.
			foreach (var r in GetComponentsInChildren<Rewinder>(true))
			{
				r.Init();
				initialState.Add(r.GetState());
			}
		}

		public void Update()
		{
			// The target position is read every frame, so a moving magnet is followed; the step
			// that passes magnetTimeToCenter is clamped to the magnet's position, and no later
			// frame moves the pickup.
			if (magnetized && !paused && magnetTime <= magnetTimeToCenter)
			{
				magnetTime += Time.deltaTime;
				transform.position = Vector3.Lerp(magnetPickupStartPos, magnetCenter.position, Mathf.Min(magnetTime / magnetTimeToCenter, 1));
			}
		}

		public void TriggerExecuted(TriggerInLevel triggerInLevel)
		{
			magnetCenter = null;
			magnetized = false;

			if (gameObject.activeSelf)
				gameObject.SetActive(false);
		}

		public void SetPaused(bool paused)
		{
			this.paused = paused;
		}

		public void OnCheckpointReached()
		{
			checkPointState = new List<object>();
			foreach (var r in GetComponentsInChildren<Rewinder>(true))
			{
				r.Init();
				checkPointState.Add(r.GetState());
			}
		}

		public void ResetEverything(bool fromCheckpoint)
		{
			tmpActivateOnResetPreResetValue = gameObject.activeSelf;

			// With fromCheckpoint set and no checkpoint reached yet, state is null, so the
			// rewinders keep their current state.
			var state = fromCheckpoint ? checkPointState : initialState;

			// reset rewinders state
			if (state != null)
			{
				var rewinders = GetComponentsInChildren<Rewinder>(true);
				int i = 0;
				foreach (var r in rewinders)
				{
					// Entries are matched by index, so the rewinders found now must match in count
					// and order the ones captured.
					r.SetState(state[i]);
					i++;
				}
			}

			// reset to active
			if (ActivateOnReset != ActivateOnResetBehaviour.DoNothing)
			{
				if (ActivateOnReset == ActivateOnResetBehaviour.RetainCurrentState)
				{
					gameObject.SetActive(tmpActivateOnResetPreResetValue);
				}
				else if (ActivateOnReset == ActivateOnResetBehaviour.ForceEnable)
				{
					gameObject.SetActive(true);
				}
				else if (ActivateOnReset == ActivateOnResetBehaviour.ForceDisable)
				{
					gameObject.SetActive(false);
				}
			}
		}

		public void Magnetize(Transform magnetCenter)
		{
			// Repeat calls while magnetized are ignored, so the flight does not restart from the
			// pickup's current position.
			if (magnetized)
				return;

			disableMovement();

			this.magnetCenter = magnetCenter;
			magnetTime = 0;
			magnetPickupStartPos = this.transform.position;
			magnetized = true;
		}

		protected void disableMovement()
		{
			// Path movement would keep moving the pickup, so its trigger and its movement object
			// are deactivated before the lerp takes over.
			Transform movementTrigger = this.transform.Find("MovementInLevel/MovementTriggerInLevel");
			if (movementTrigger != null)
				movementTrigger.gameObject.SetActive(false);

			var movement = GetComponentInChildren<MovementOnPathInLevel>();
			if (movement != null)
				movement.gameObject.SetActive(false);
		}
		
		// --------------------------------------------- REWIND FUNCITONS

		public class RewindablePickupInLevelRecord
		{
			public bool IsActive;
			public Transform magnetCenter;
			public Vector3 magnetPickupStartPos;
			public bool magnetized;
			public float magnetTime;

			public RewindablePickupInLevelRecord(bool isActive, Transform magnetCenter, Vector3 magnetPickupStartPos, bool magnetized, float magnetTime)
			{
				IsActive = isActive;
				this.magnetCenter = magnetCenter;
				this.magnetPickupStartPos = magnetPickupStartPos;
				this.magnetized = magnetized;
				this.magnetTime = magnetTime;
			}

			public override string ToString()
			{
				return " * RewindablePickupInLevelRecord" + "\n" +
					"    - IsActive: " + IsActive + "\n";
			}
		}

		public void RewindSetState(object state)
		{
			var record = state as RewindablePickupInLevelRecord;

			gameObject.SetActive(record.IsActive);

			magnetCenter = record.magnetCenter;
			magnetPickupStartPos = record.magnetPickupStartPos;

			// necessary to avoid coins jump back and forth when
			if (!magnetized && record.magnetized)
			{
				disableMovement();
			}

			magnetized = record.magnetized;
			magnetTime = record.magnetTime;
		}

		public object RewindGetState()
		{
			// The record holds the active flag and the magnet fields, and the paused flag is not
			// part of it.
			return new RewindablePickupInLevelRecord(gameObject.activeSelf, this.magnetCenter, magnetPickupStartPos, magnetized, magnetTime);
		}
	}
}
