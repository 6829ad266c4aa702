/*
 * Passes a new quality level to every IQualityChanger that Utils.GetScriptsWithInterface returns
 * for this game object, in list order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	public class QualityChanger : MonoBehaviour
	{
		public void ChangeQualityLevel(int newQualityLevel)
		{
			Utils.GetScriptsWithInterface<IQualityChanger>(out List<IQualityChanger> qualityChangers, gameObject);

			foreach (var changer in qualityChangers)
			{
				changer.ChangeQualityLevel(newQualityLevel);
			}
		}
	}
}
