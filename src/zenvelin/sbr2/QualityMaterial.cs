/*
 * Holds one material per quality tier and picks the best one that is set for a requested level.
 */
using UnityEngine;

namespace zenvelin.sbr2
{
	[System.Serializable]
	public class QualityMaterial
	{
		public Material Bad;
		public Material Low;
		public Material Mid;
		public Material High;
		public Material Ultra;

		public Material GetMaterial()
		{
			return GetMaterial(QualitySettings.GetQualityLevel());
		}

		/// <summary>
		/// Returns the highest set slot at or below the level, then Bad, then the lowest set slot
		/// above it; for example, level 2 with only High and Ultra set returns High, and null comes
		/// back when no slot is set.
		/// </summary>
		public Material GetMaterial(int qualityLevel)
		{
			// Try sharper quality level.
			if (qualityLevel >= 4 && Ultra != null)
				return Ultra;
			if (qualityLevel >= 3 && High != null)
				return High;
			if (qualityLevel >= 2 && Mid != null)
				return Mid;
			if (qualityLevel >= 1 && Low != null)
				return Low;
			if (Bad != null)
				return Bad;

			// Fallback
			if (qualityLevel <= 0 && Bad != null)
				return Bad;
			if (qualityLevel <= 1 && Low != null)
				return Low;
			if (qualityLevel <= 2 && Mid != null)
				return Mid;
			if (qualityLevel <= 3 && High != null)
				return High;
			if (Ultra != null)
				return Ultra;

			return null;
		}
	}
}
