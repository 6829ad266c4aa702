using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// When something enters this object's trigger, tells the ITriggerInLevelReceiver scripts of
	/// this object and its parents.
	/// </summary>
	public class TriggerInLevel : MonoBehaviour
	{
		private void OnTriggerEnter2D(Collider2D other)
		{
			foreach (var receiver in GetComponentsInParent<ITriggerInLevelReceiver>())
				receiver.TriggerExecuted(this);
		}
	}
}
