namespace zenvelin.sbr2
{
	/// <summary>
	/// A script on a TriggerInLevel's object or its parents that reacts when the trigger fires.
	/// </summary>
	public interface ITriggerInLevelReceiver
	{
		void TriggerExecuted(TriggerInLevel triggerInLevel);
	}
}
