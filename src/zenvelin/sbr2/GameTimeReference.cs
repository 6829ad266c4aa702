using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// The game's own clock: the frame's delta time times this object's time scale. Slow-motion
	/// areas set the scale to their FloatValue and freeze areas to 0 while inside; leaving them
	/// puts back 1.
	/// </summary>
	public class GameTimeReference : MonoBehaviour, ITriggerAreaInLevelReceiver
	{
		public float TimeScale = 1f;

		public float deltaTime
		{
			get { return Time.deltaTime * TimeScale; }
		}

		public void TriggerAreaEnter(TriggerAreaInLevel triggerArea)
		{
			if (triggerArea.Key == TriggerAreaInLevel.TriggerKey.SlowMotion)
				TimeScale = triggerArea.FloatValue;
			else if (triggerArea.Key == TriggerAreaInLevel.TriggerKey.Freeze)
				TimeScale = 0f;
		}

		public void TriggerAreaExit(TriggerAreaInLevel triggerArea)
		{
			if (triggerArea.Key != TriggerAreaInLevel.TriggerKey.Trigger)
				TimeScale = 1f;
		}
	}
}
