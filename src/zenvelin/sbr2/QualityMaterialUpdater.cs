/*
 * Assigns the QualityMaterial pick for a quality level to each listed mesh renderer. Awake applies
 * the project's current level, and IQualityChanger callers can apply another one later.
 */
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
	[System.Serializable]
	public class QualityMaterialUpdater : MonoBehaviour, IQualityChanger
	{
		[Header("Quality Materials")]

		public int QualityLevel = 2;
		public QualityMaterial QualityMaterial;

		public Material Material { get => QualityMaterial.GetMaterial(QualityLevel); }

		[Header("Mesh Renderers")]

		public bool UpdateMeshRenderers = true;
		public List<MeshRenderer> MeshRenderers = new List<MeshRenderer>();

		private void Awake()
		{
			// The inspector value is replaced here by the current QualitySettings level.
			QualityLevel = QualitySettings.GetQualityLevel();

			ChangeQualityLevel(QualityLevel);
		}

		public void ChangeQualityLevel(int newQualityLevel)
		{
			QualityLevel = newQualityLevel;

			if (UpdateMeshRenderers && MeshRenderers != null && MeshRenderers.Count > 0)
			{
				foreach (var r in MeshRenderers)
				{
					// Setting sharedMaterial swaps the asset reference without creating a
					// per-renderer material instance.
					r.sharedMaterial = QualityMaterial.GetMaterial(QualityLevel);
				}
			}
		}
	}
}
