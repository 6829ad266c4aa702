/*
 * Holds inspector settings for a spawn: the starting turn behaviour, mechanics to preload,
 * tutorial flags and developer auto-start info.
 */
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	public class SpawnPoint : MonoBehaviour
	{
		public enum TurnBehaviour
		{
			TurnRight,
			TurnLeft,
			Memorize
		}

		public TurnBehaviour StartTurnBehaviour;
		public List<Mechanic> MechanicsToPreload;
		public bool IgnoreTutorialClearSlots;
		public bool IgnoreTutorials;
		public DevAutoStartLevelInfo DevAutoStartLevelInfo;
	}
}
