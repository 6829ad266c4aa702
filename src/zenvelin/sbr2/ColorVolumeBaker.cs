/*
 * Writes volume colors into the vertex colors of meshes across all loaded scenes. Bake fills a
 * static cache of volumes and mesh filters when it is empty or a rebuild is forced.
 * BakeVertexColors then tests each vertex of each mesh whose renderer overlaps a volume's bounds.
 * A vertex in one volume takes that volume's color, a vertex in several takes the BlendVolumes
 * result, and a vertex in none takes DefaultColor; the vertex alpha is kept in every case.
 * BlendVolumes is public and static, so receivers reuse the same priority rules at runtime.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace zenvelin.sbr2
{
    public class ColorVolumeBaker
    {
        /// <summary>
        /// Used both to fill a mesh's missing color array and for vertices that lie outside every
        /// volume.
        /// </summary>
        public static Color DefaultColor = Color.white;
        public static bool ResetColorsOnMeshesOutside = false;
        protected static List<ColorVolume> volumes;
        protected static List<MeshFilter> meshFilters;
        /// <summary>
        /// Counts forced cache rebuilds during one Bake. Only Bake resets it, so the recursive
        /// restarts in BakeVertexColors cannot loop forever.
        /// </summary>
        protected static int bakeCacheFailures = 0;

        /*
         * Bake the colors into each vertex of each mesh (that is in a volume).
         */
        public static void Bake(bool includeInactive, bool rebuildCache = false)
        {
            Bake(includeInactive, rebuildCache, ResetColorsOnMeshesOutside);
        }

        public static void Bake(bool includeInactive, bool rebuildCache, bool resetColorsOnMeshesOutside)
        {
            RebuildCacheIfNecessary(includeInactive, forceRebuild: rebuildCache);
            bakeCacheFailures = 0;
            BakeVertexColors(resetColorsOnMeshesOutside);
        }

        public static void RebuildCacheIfNecessary(bool includeInactive, bool forceRebuild = false)
        {
            // An empty list counts as not built, so a scene with no volumes or no meshes is
            // searched again on every call.
            if (forceRebuild || volumes == null || volumes.Count == 0 || meshFilters == null || meshFilters.Count == 0)
            {
                volumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive);
                // Meshes carrying ColorVolumeIgnore never enter the cache and are never colored.
                meshFilters = Utils.FindObjectsInAllLoadedScenes<MeshFilter>(includeInactive).Where(m => m.gameObject.GetComponent<ColorVolumeIgnore>() == null).ToList();
            }
        }

        public static void BakeVertexColors(bool resetColorsOnMeshesOutside)
        {
            Vector3 point;
            Vector3[] vertices;
            Color[] colors;

            var volumesThatMightContainVertex = new List<ColorVolume>();
            var dominantVolumesForVertex = new List<ColorVolume>();
            for (int meshCounter = 0; meshCounter < meshFilters.Count; meshCounter++)
            {
                var meshFilter = meshFilters[meshCounter];

                // If any of these is gone we have to do a full refresh.
                if (meshFilter == null)
                {
                    // A destroyed filter means the cache is stale. The cache is rebuilt with
                    // active objects only, and the whole bake restarts from the first mesh. After
                    // the third rebuild within one Bake, the loop stops and the remaining meshes
                    // keep their old colors.
                    RebuildCacheIfNecessary(includeInactive: false, forceRebuild: true);
                    bakeCacheFailures++;
                    if (bakeCacheFailures >= 3)
                    {
                        break;
                    }
                    else
                    {
                        BakeVertexColors(resetColorsOnMeshesOutside);
                        return;
                    }
                }

                if (meshFilter.sharedMesh != null)
                {
                    var renderer = meshFilter.gameObject.GetComponent<MeshRenderer>();

                    volumesThatMightContainVertex.Clear();
                    // find all volumes whose bounds intersect the renderer bounds (none without a
                    // renderer)
                    for (int volumeCounter = 0; volumeCounter < volumes.Count; volumeCounter++)
                    {
                        var volume = volumes[volumeCounter];
                        // A candidate must be active and list the mesh's layer in ReceivingLayers.
                        // IgnoredByReceivers plays no part here, and a mesh without a MeshRenderer
                        // gets no candidates.
                        if (volume != null && volume.gameObject.activeInHierarchy && Utils.IsObjectInLayerMask(volume.ReceivingLayers, meshFilter.gameObject))
                        {
                            if (renderer != null && renderer.bounds.Intersects(volume.Bounds))
                            {
                                // A mesh without colors first gets one DefaultColor entry per
                                // vertex, so the indexed writes below have an array of the right
                                // length.
                                if (meshFilter.sharedMesh.colors.Length == 0)
                                {
                                    meshFilter.sharedMesh.colors = Enumerable.Repeat(DefaultColor, meshFilter.sharedMesh.vertices.Length).ToArray();
                                }

                                volumesThatMightContainVertex.Add(volume);
                            }
                        }
                    }

                    if (volumesThatMightContainVertex.Count > 0)
                    {
                        // Writes go to sharedMesh, so every object that shares the same mesh asset
                        // receives the same colors.
                        colors = meshFilter.sharedMesh.colors;
                        vertices = meshFilter.sharedMesh.vertices;
                        int length = vertices.Length;
                        for (int vertexIndex = 0; vertexIndex < length; vertexIndex++)
                        {
                            dominantVolumesForVertex.Clear();

                            point = meshFilter.transform.TransformPoint(vertices[vertexIndex]);

                            foreach (var volume in volumesThatMightContainVertex)
                            {
                                // Box intersection only marks candidates; each vertex is then
                                // checked precisely against every candidate polygon.
                                if (volume.ContainsPoint(point))
                                {
                                    dominantVolumesForVertex.Add(volume);
                                }
                            }

                            if (dominantVolumesForVertex.Count == 1)
                            {
                                // A lone volume tints from DefaultColor, so with a curve its color
                                // fades toward DefaultColor at its edge.
                                var firstColor = dominantVolumesForVertex[0].GetColorAt(point, DefaultColor);
                                colors[vertexIndex] = new Color(firstColor.r, firstColor.g, firstColor.b, colors[vertexIndex].a);
                            }
                            else if (dominantVolumesForVertex.Count > 1)
                            {
                                var firstColor = BlendVolumes(dominantVolumesForVertex, point);
                                colors[vertexIndex] = new Color(firstColor.r, firstColor.g, firstColor.b, colors[vertexIndex].a);
                            }
                            else
                            {
                                // Vertices of a touched mesh that lie in no volume go back to
                                // DefaultColor. As in the branches above, only RGB is replaced and
                                // the mesh's alpha is kept.
                                colors[vertexIndex] = new Color(DefaultColor.r, DefaultColor.g, DefaultColor.b, colors[vertexIndex].a);
                            }
                        }

                        meshFilter.sharedMesh.SetColors(colors);
                    }
                    else if(resetColorsOnMeshesOutside)
                    {
                        // reset to white to avoid overly darkened meshes:
                        meshFilter.sharedMesh.colors = new Color[0]; // vertices.Length is slower than setting it to empty
                    }
                }
            }
        }

        /// <summary>
        /// Scratch lists shared by every BlendVolumes call and cleared at its start, so no lists
        /// are allocated per vertex.
        /// </summary>
        protected static List<ColorVolume> tmpDominantVolumesForBlending = new List<ColorVolume>(10);
        protected static List<ColorVolume> tmpDominantVolumesNotUsingCurvesForBlending = new List<ColorVolume>(10);
        protected static List<ColorVolume> tmpNoneDominantVolumesForBlending = new List<ColorVolume>(10);

        protected static System.Func<ColorVolume, int> funcTotalPriority = v => v.TotalPriority;
        /// <summary>
        /// Orders volumes by TotalPriority through the sign of the difference.
        /// </summary>
        protected static System.Func<ColorVolume, ColorVolume, int> funcTotalPriorityCompare = (a, b) => a.TotalPriority - b.TotalPriority;

        public static Color BlendVolumes(List<ColorVolume> vertexVolumes, Vector3? positionInWorld = null)
        {
            return BlendVolumes(vertexVolumes, DefaultColor, positionInWorld);
        }

        public static Color BlendVolumes(List<ColorVolume> vertexVolumes, Color defaultColor, Vector3? positionInWorld = null)
        {
            // Volumes whose TotalPriority equals maxTotalPriority form the dominant group. All
            // others go to the non-dominant list, which can only supply a base color.
            var maxTotalPriority = vertexVolumes.MaxNonAlloc(funcTotalPriority);

            tmpDominantVolumesForBlending.Clear();
            tmpNoneDominantVolumesForBlending.Clear();

            for (int i = 0; i < vertexVolumes.Count; i++)
            {
                if (vertexVolumes[i].TotalPriority == maxTotalPriority)
                {
                    tmpDominantVolumesForBlending.InsertOrderedNonAlloc(vertexVolumes[i], funcTotalPriorityCompare);
                }
                else
                {
                    tmpNoneDominantVolumesForBlending.InsertOrderedNonAlloc(vertexVolumes[i], funcTotalPriorityCompare);
                }
            }

            ColorVolume dominantVolume;

            tmpDominantVolumesNotUsingCurvesForBlending.Clear();
            for (int i = 0; i < tmpDominantVolumesForBlending.Count; i++)
            {
                if (!tmpDominantVolumesForBlending[i].UseCurve)
                {
                    tmpDominantVolumesNotUsingCurvesForBlending.Add(tmpDominantVolumesForBlending[i]);
                }
            }

			Color firstColor;
            dominantVolume = null;
            // The base color comes from the first dominant volume without a curve. Failing that,
            // it comes from the first non-dominant volume, and failing that, from defaultColor.
            if (tmpDominantVolumesNotUsingCurvesForBlending.Count > 0)
            {
                dominantVolume = tmpDominantVolumesNotUsingCurvesForBlending.FirstNonAlloc();
                firstColor = dominantVolume.Color;
            }
            else
            {
                if (tmpNoneDominantVolumesForBlending.AnyNonAlloc())
                {
                    firstColor = tmpNoneDominantVolumesForBlending.FirstNonAlloc().Color;
                }
                else
                {
                    firstColor = defaultColor;
                }
            }

            // Every other dominant volume is then applied in list order. With a position, curved
            // volumes blend from the running color and flat ones replace it; without one, each
            // flat Color replaces it, so the last one wins. Example: a flat red dominant volume A
            // and a curved blue one B at tint 0.25 give red moved a quarter of the way to blue.
            for (int i = 0; i < tmpDominantVolumesForBlending.Count; i++)
            {
                if(dominantVolume == null || dominantVolume != tmpDominantVolumesForBlending[i])
                {
                    if (positionInWorld.HasValue)
                    {
                        firstColor = tmpDominantVolumesForBlending[i].GetColorAt(positionInWorld.Value, firstColor);
                    }
                    else
                    {
                        firstColor = tmpDominantVolumesForBlending[i].Color;
                    }
                }
            }

            return firstColor;
        }
    }
}
