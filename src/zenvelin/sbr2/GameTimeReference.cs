using UnityEngine;

namespace zenvelin.sbr2
{
	/// <summary>
	/// The game's own clock: the frame's delta time times this object's time scale.
	/// </summary>
	public class GameTimeReference : MonoBehaviour
	{
		public float TimeScale = 1f;

		public float deltaTime
		{
			get { return Time.deltaTime * TimeScale; }
		}
	}
}
