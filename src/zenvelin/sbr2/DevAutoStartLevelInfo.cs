using System;

namespace zenvelin.sbr2
{
	/// <summary>
	/// Set on a SpawnPoint in the editor to start a level straight away during development;
	/// nothing in the game reads it.
	/// </summary>
	[Serializable]
	public class DevAutoStartLevelInfo
	{
	}
}
