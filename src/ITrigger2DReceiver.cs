using UnityEngine;

/// <summary>
/// A script in the parents of a Trigger2D that hears of its trigger messages.
/// </summary>
public interface ITrigger2DReceiver
{
    void OnCustomTriggerEnter2D(Trigger2D trigger, Collider2D other);
    void OnCustomTriggerStay2D(Trigger2D trigger, Collider2D other);
    void OnCustomTriggerExit2D(Trigger2D trigger, Collider2D other);
}
