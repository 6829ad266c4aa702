/*
 * Watches a Trigger2D for objects on selected layers and turns their entry and exit into
 * TriggerAreaEnter and TriggerAreaExit calls. The physics callbacks only record the first receiver
 * component on the entering object and raise flags. Update consumes those flags once per frame,
 * notifying that dynamic receiver first and then the receiver components on the objects in
 * receiversInLevel. Last-notified fields suppress repeated enters or exits for the same receiver,
 * and the rewind methods capture and restore this bookkeeping.
 */
using System.Collections.Generic;
using UnityEngine;

public class TriggerAreaInLevel : MonoBehaviour, ITrigger2DReceiver
{
    public Trigger2D Trigger2D;
    public TriggerKey Key;
    public float FloatValue;
    public string StringValue;

    public GameObject[] receiversInLevel;
    public LayerMask triggerLayers;

    /// <summary>
    /// Scratch list shared by the notification loops and the enter callback; it is cleared before
    /// and after each use so no stale receivers carry over.
    /// </summary>
    protected List<ITriggerAreaInLevelReceiver> tmpValidReceivers = new List<ITriggerAreaInLevelReceiver>(10);

    // Dynamic (cannot do this in editor)
    protected ITriggerAreaInLevelReceiver dynamicReceiver;
    protected bool dynamicReceiverEntered;
    protected bool dynamicReceiverLeft;

    /// <summary>
    /// Debounce markers: an enter for the receiver already held in lastDynamicReceiverForEnter is
    /// skipped until an exit clears it, and the same holds for exits.
    /// </summary>
    protected ITriggerAreaInLevelReceiver lastDynamicReceiverForEnter;
    protected ITriggerAreaInLevelReceiver lastDynamicReceiverForExit;

    [System.NonSerialized]
    public GameObject Other;

    public enum TriggerKey
    {
        Trigger,
        SlowMotion,
        Freeze,
    }

    /// <summary>
    /// Snapshot of the per-frame bookkeeping for rewind; receiversInLevel, the layer mask and the
    /// key and value fields are not captured.
    /// </summary>
    public class RewindableTriggerAreaInLevelRecord
    {
        public ITriggerAreaInLevelReceiver DynamicReceiver;
        public bool DynamicReceiverEntered;
        public bool DynamicReceiverLeft;
        public ITriggerAreaInLevelReceiver LastDynamicReceiverForEnter;
        public ITriggerAreaInLevelReceiver LastDynamicReceiverForExit;
        public bool Trigger2DIsActive;

        public RewindableTriggerAreaInLevelRecord(ITriggerAreaInLevelReceiver dynamicReceiver, bool dynamicReceiverEntered, bool dynamicReceiverLeft, ITriggerAreaInLevelReceiver lastDynamicReceiverForEnter, ITriggerAreaInLevelReceiver lastDynamicReceiverForExit, bool trigger2DIsActive)
        {
            DynamicReceiver = dynamicReceiver;
            DynamicReceiverEntered = dynamicReceiverEntered;
            DynamicReceiverLeft = dynamicReceiverLeft;
            LastDynamicReceiverForEnter = lastDynamicReceiverForEnter;
            LastDynamicReceiverForExit = lastDynamicReceiverForExit;
            Trigger2DIsActive = trigger2DIsActive;
        }

        public override string ToString()
        {
            return $" * RewindableTriggerAreaInLevelRecord\n" +
                $"    - DynamicReceiver: {DynamicReceiver}\n" +
                $"    - DynamicReceiverEntered: {DynamicReceiverEntered}\n" +
                $"    - DynamicReceiverLeft: {DynamicReceiverLeft}\n" +
                $"    - LastDynamicReceiverForEnter: {LastDynamicReceiverForEnter}\n" +
                $"    - LastDynamicReceiverForExit: {LastDynamicReceiverForExit}\n" +
                $"    - Trigger2DIsActive: {Trigger2DIsActive}\n";
        }
    }

    /// <summary>
    /// Enter is handled before exit. If both flags are set in one frame for receiver A, A gets
    /// enter, the enter branch clears lastDynamicReceiverForExit, and A then gets exit as well.
    /// </summary>
    public void Update()
    {
        // Enter
        if (dynamicReceiverEntered)
        {
            dynamicReceiverEntered = false;

            // Only if it is not debounce
            if (dynamicReceiver != lastDynamicReceiverForEnter)
            {
                lastDynamicReceiverForEnter = dynamicReceiver;
                OnTriggerAreaEnter();
            }

            // reset exit.
            lastDynamicReceiverForExit = null;
        }

        // Exit
        if (dynamicReceiverLeft)
        {
            // Exit needs a current receiver; because the receiver is nulled below, a second exit
            // with no new enter in between does nothing.
            dynamicReceiverLeft = false;

            // Only if it is not debounce
            if (dynamicReceiver != null && (dynamicReceiver != lastDynamicReceiverForExit))
            {
                lastDynamicReceiverForExit = dynamicReceiver;
                OnTriggerAreaExit();
            }

            // reset enter.
            lastDynamicReceiverForEnter = null;
            // Clearing the enter marker and the receiver lets the same object trigger a fresh
            // enter when it comes back.
            dynamicReceiver = null;
        }
    }

    /// <summary>
    /// Virtual so subclasses can change the notification; the dynamic receiver is told before the
    /// level receivers, and null entries in receiversInLevel are skipped.
    /// </summary>
    protected virtual void OnTriggerAreaEnter()
    {
        // Dynamic receiver first
        dynamicReceiver.TriggerAreaEnter(this);

        foreach (var receiverGO in receiversInLevel)
        {
            if (receiverGO != null)
            {
                tmpValidReceivers.Clear();
                Utils.GetScriptsWithInterfaceNonAlloc<ITriggerAreaInLevelReceiver>(ref tmpValidReceivers, receiverGO);

                foreach (ITriggerAreaInLevelReceiver receiver in tmpValidReceivers)
                {
                    receiver.TriggerAreaEnter(this);
                }

                tmpValidReceivers.Clear();
            }
        }
    }

    protected virtual void OnTriggerAreaExit()
    {
        dynamicReceiver.TriggerAreaExit(this);

        foreach (var receiverGO in receiversInLevel)
        {
            if (receiverGO != null)
            {
                tmpValidReceivers.Clear();
                Utils.GetScriptsWithInterfaceNonAlloc<ITriggerAreaInLevelReceiver>(ref tmpValidReceivers, receiverGO);

                foreach (ITriggerAreaInLevelReceiver receiver in tmpValidReceivers)
                {
                    receiver.TriggerAreaExit(this);
                }

                tmpValidReceivers.Clear();
            }
        }
    }

    #region Trigger 2D Receiver

    public void OnCustomTriggerEnter2D(Trigger2D trigger, Collider2D other)
    {
        // Layer test: an object on layer 8 maps to bit 1 << 8 = 256, which must be set in
        // triggerLayers.
        if (other.gameObject != null && ((triggerLayers.value & (1 << other.gameObject.layer)) != 0))
        {
            tmpValidReceivers.Clear();
            Utils.GetScriptsWithInterfaceNonAlloc<ITriggerAreaInLevelReceiver>(ref tmpValidReceivers, other.gameObject);

            if (tmpValidReceivers.Count > 0)
            {
                // Only the first matching component becomes the dynamic receiver; an entering
                // object without one raises no flag.
                dynamicReceiver = tmpValidReceivers[0];
                dynamicReceiverEntered = true;
                tmpValidReceivers.Clear();
            }
        }
    }

    public void OnCustomTriggerStay2D(Trigger2D trigger, Collider2D other)
    {
        // do nothing
    }

    public void OnCustomTriggerExit2D(Trigger2D trigger, Collider2D other)
    {
        // Exit checks only the layer, so any masked object leaving sets the flag; Update ignores
        // it when no receiver is current.
        if ((triggerLayers.value & (1 << other.gameObject.layer)) != 0)
        {
            dynamicReceiverLeft = true;
        }
    }

    #endregion

    #region Rewindability

    public virtual void RewindSetState(object state)
    {
        RewindableTriggerAreaInLevelRecord record = state as RewindableTriggerAreaInLevelRecord;

        dynamicReceiver = record.DynamicReceiver;
        dynamicReceiverEntered = record.DynamicReceiverEntered;
        dynamicReceiverLeft = record.DynamicReceiverLeft;

        lastDynamicReceiverForEnter = record.LastDynamicReceiverForEnter;
        lastDynamicReceiverForExit = record.LastDynamicReceiverForExit;

        // Restoring also activates or deactivates the trigger object to match the snapshot.
        Trigger2D.gameObject.SetActive(record.Trigger2DIsActive);
    }

    public virtual object RewindGetState()
    {
        // Uses activeSelf, the object's own flag, so a snapshot taken under an inactive parent
        // still records it as active.
        return new RewindableTriggerAreaInLevelRecord(dynamicReceiver, dynamicReceiverEntered, dynamicReceiverLeft, lastDynamicReceiverForEnter, lastDynamicReceiverForExit, Trigger2D.gameObject.activeSelf);
    }

    #endregion
}
