/// <summary>
/// A script told by a TriggerAreaInLevel when a receiver enters or leaves the area.
/// </summary>
public interface ITriggerAreaInLevelReceiver
{
    void TriggerAreaEnter(TriggerAreaInLevel triggerArea);
    void TriggerAreaExit(TriggerAreaInLevel triggerArea);
}
