using UnityEngine;

/// <summary>
/// Sits on its own child object beside the trigger collider and hands the physics trigger messages
/// on to every ITrigger2DReceiver in its parents, so the receiver can switch the trigger by
/// toggling this object.
/// </summary>
public class Trigger2D : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        foreach (var receiver in GetComponentsInParent<ITrigger2DReceiver>())
            receiver.OnCustomTriggerEnter2D(this, other);
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        foreach (var receiver in GetComponentsInParent<ITrigger2DReceiver>())
            receiver.OnCustomTriggerStay2D(this, other);
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        foreach (var receiver in GetComponentsInParent<ITrigger2DReceiver>())
            receiver.OnCustomTriggerExit2D(this, other);
    }
}
