/*
 * Holds the asset data for scattering five kinds of foliage: spacing, margins, scale and rotation
 * ranges, ground sink depth, slope limits and weighted prefab lists for each kind. Each prefab
 * entry also carries its own weighted list of materials, grouped by a material index. Callers name
 * a kind with FoliageType, GetRatios maps it to the matching array, and the random pickers pass
 * that array's weights to Utils.RandomResultForRatios to choose an entry. The chosen entry can
 * then be asked for a random material at a given quality.
 */
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    [CreateAssetMenu(fileName = "Foliage", menuName = "ScriptableObjects/Foliage Settings", order = 3)]
    public class FoliageSettings : ScriptableObject
    {
        [System.Serializable]
        public class PrefabRatio
        {
            public GameObject Prefab;

            [System.Serializable]
            public class MaterialRatio
            {
                /// <summary>
                /// The lookups below only consider entries whose MaterialIndex equals the requested
                /// index, and among those Ratio is the weight, so several entries may share one
                /// index and compete.
                /// </summary>
                public int MaterialIndex;
                public QualityMaterial Material;
                public float Ratio = 1f;
            }
            public MaterialRatio[] MaterialRatios;

            public float Ratio = 1f;

            public bool HasMaterialForIndex(int materialIndex = 0)
            {
                // An empty array answers false at once; the loop below would reach the same
                // result.
                if (MaterialRatios.Length == 0)
                    return false;
                for (int i = 0; i < MaterialRatios.Length; i++)
                {
                    // Ratios at or below 0.0001 count as absent, so an entry with weight 0 for
                    // index 2 does not make HasMaterialForIndex(2) true.
                    if(MaterialRatios[i].MaterialIndex == materialIndex && MaterialRatios[i].Ratio > 0.0001f)
                    {
                        return true;
                    }
                }
                return false;
            }

            public int GetRandomMaterialRatioIndex(int materialIndex = 0)
            {
                if (MaterialRatios.Length == 0)
                    return -1;

                // Entries for other indices are kept in place with weight 0 instead of being
                // filtered out, so the position picked lines up directly with MaterialRatios; for
                // example indices {0,1,0} with ratios {1,5,2} and materialIndex 0 give weights
                // {1,0,2}.
                float[] ratios = MaterialRatios.Select(m => (m.MaterialIndex == materialIndex) ? m.Ratio : 0f).ToArray();
                return Utils.RandomResultForRatios(ratios);
            }

            public Material GetRandomMaterial(int quality, int materialIndex = 0)
            {
                // Returning null for an empty array means the -1 that GetRandomMaterialRatioIndex
                // gives for that case never reaches the array index below.
                if (MaterialRatios.Length == 0)
                    return null;

                int index = GetRandomMaterialRatioIndex(materialIndex);
                // QualityMaterial resolves the final Material for the requested quality level.
                return MaterialRatios[index].Material.GetMaterial(quality);
            }
        }

        [Header("Trees")]
        public PrefabRatio[] TreePrefabRatios;
        public float TreeDistance = 2.66f;
        public float TreeMargin = 10f;
        [Range(0f, 2f)]
        public float TreeMinScale = 0.61f;
        [Range(0f, 2f)]
        public float TreeMaxScale = 1.4f;
        public float TreeRotYMinInDeg = -180f;
        public float TreeRotYMaxInDeg = 180f;
        public float TreeRotZVarianceInDeg = 10f;
        public float TreeGroundIntersectionMin = 3.5f;
        public float TreeGroundIntersectionMax = 3.5f;
        [Range(0f, 1f)]
        public float TreeSlopeLimit = 0.6f;
        public bool TreesAvoidColorVolumes = true;

        [Header("Rocks")]
        public PrefabRatio[] RockPrefabRatios;
        public float RockDistance = 3f;
        public float RockMargin = 4f;
        [Range(0f, 2f)]
        public float RockMinScale = 0.7f;
        [Range(0f, 2f)]
        public float RockMaxScale = 1.3f;
        public float RockRotZVarianceInDeg = 10f;
        public float RockGroundIntersection = 0.1f;
        public bool RocksAvoidColorVolumes = true;
        public bool RocksSmoothNormals = false;
        [Range(0f, 1f)]
        public float RockSlopeLimit = 0.34f;

        [Header("Grass")]
        [Range(0f, 0.86f)]
        public float GrassDensityFront = 0.86f;
        [Range(0f, 0.8f)]
        public float GrassDensityBack = 0.8f;
        [Tooltip("Distance left and right at the end of the terrain")]
        public float GrassMargin = 4f;
        [Range(0f, 0.5f)]
        [Tooltip("Grass does not grow in the center where the track is, how much space should be left empty?")]
        public float GrassTrackWidth = 0.27f;
        [Range(0f, 1f)]
        [Tooltip("Grass spread limit in z direction from 0 (track edge) to 1 (terrain edge front).")]
        public float GrassTerrainDepthLimitFront = 1f;
        [Range(0f, 1f)]
        [Tooltip("Grass spread limit in z direction from 0 (track edge) to 1 (terrain edge back).")]
        public float GrassTerrainDepthLimitBack = 0.6f;
        [Range(0f, 2f)]
        public float GrassMinScale = 0.5f;
        [Range(0f, 2f)]
        public float GrassMaxScale = 1f;
        public float GrassRotZVarianceInDeg = 10f;
        public float GrassGroundIntersection = 0.1f;
        public bool GrassAvoidColorVolumes = true;
        [Range(0f, 1f)]
        public float GrassSlopeLimit = 0.34f;
        public bool GrassSmoothNormals = false;
        public AnimationCurve GrassFallOfCurve = new AnimationCurve(new Keyframe(0,1), new Keyframe(1,0));
        public PrefabRatio[] GrassPrefabRatios;

        [Header("Bushes")]
        public float BushDistance = 7f;
        public float BushMargin = 4f;
        [Range(0f, 2f)]
        public float BushMinScale = 0.7f;
        [Range(0f, 3f)]
        public float BushMaxScale = 1.3f;
        public float BushRotZVarianceInDeg = 10f;
        public float BushGroundIntersection = 0.1f;
        public bool BushAvoidColorVolumes = true;
        [Range(0f, 1f)]
        public float BushSlopeLimit = 0.34f;
        public PrefabRatio[] BushPrefabRatios;

        [Header("Stuff")]
        public float StuffDistance = 7f;
        public float StuffMargin = 4f;
        [Range(0f, 2f)]
        public float StuffMinScale = 1f;
        [Range(0f, 3f)]
        public float StuffMaxScale = 2f;
        public float StuffRotZVarianceInDeg = 10f;
        public float StuffGroundIntersection = 0.1f;
        public bool StuffAvoidColorVolumes = true;
        [Range(0f, 1f)]
        public float StuffSlopeLimit = 0.34f;
        public PrefabRatio[] StuffPrefabRatios;

        /// <summary>
        /// Any FoliageType value not listed, as well as Tree itself, falls through to the tree
        /// prefabs.
        /// </summary>
        public PrefabRatio[] GetRatios(FoliageType type)
        {
            switch (type)
            {
                case FoliageType.Rock:
                    return RockPrefabRatios;
                case FoliageType.Grass:
                    return GrassPrefabRatios;
                case FoliageType.Bush:
                    return BushPrefabRatios;
                case FoliageType.Stuff:
                    return StuffPrefabRatios;
                case FoliageType.Tree:
                default:
                    return TreePrefabRatios;
            }
        }

        /// <summary>
        /// The weight array keeps the order of the kind's prefab array, so the returned position
        /// indexes GetRatios(type) directly, which GetRandomPrefab relies on.
        /// </summary>
        public int GetRandomPrefabIndex(FoliageType type)
        {
            return Utils.RandomResultForRatios(GetRatios(type).Select(m => m.Ratio).ToArray());
        }

        public PrefabRatio GetPrefab(FoliageType type, int index)
        {
            return GetRatios(type)[index];
        }

        /// <summary>
        /// GetRatios runs twice here, once inside GetRandomPrefabIndex; both calls return the same
        /// array for the same type, so the index stays valid.
        /// </summary>
        public PrefabRatio GetRandomPrefab(FoliageType type)
        {
            return GetRatios(type)[GetRandomPrefabIndex(type)];
        }
    }
}
