/*
 * Recolors meshes live as the volume moves, painting its flat Color onto every vertex inside it
 * and undoing that later. Awake caches the active mesh filters of all loaded scenes, with a
 * parallel list of their renderers. Each time the transform changes, Update refreshes the bounds
 * and calls BakeDynamic. For every mesh it paints, the volume records vertex indices with their
 * earlier colors and puts them back at the start of the next bake. Clear restores all of them when
 * the volume is disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace zenvelin.sbr2
{
    /**
     * ColorVolumeDynamic will modify mesh instances (found on wake) in real-time.
     * Use with caution.
     */
    public class ColorVolumeDynamic : ColorVolume
    {
        /// <summary>
        /// Index-aligned with meshRendererCache, where an entry is null when its filter has no
        /// MeshRenderer.
        /// </summary>
        protected List<MeshFilter> meshFilterCache = new List<MeshFilter>();
        protected List<MeshRenderer> meshRendererCache = new List<MeshRenderer>();

        /// <summary>
        /// Holds, per mesh, the colors this volume overwrote. An entry stays after its vertices are
        /// restored, just with empty lists.
        /// </summary>
        protected Dictionary<MeshFilter, MeshWithVertexInfo> modifiedMeshes = new Dictionary<MeshFilter, MeshWithVertexInfo>();

        protected class MeshWithVertexInfo
        {
            public MeshFilter MeshFilter;
            /// <summary>
            /// VertexIndizes and Colors are parallel: Colors[i] is the value vertex
            /// VertexIndizes[i] had before this volume painted it.
            /// </summary>
            public List<int> VertexIndizes;
            public List<Color> Colors;
            public MeshWithVertexInfo(MeshFilter meshFilter)
            {
                MeshFilter = meshFilter;
                VertexIndizes = new List<int>();
                Colors = new List<Color>();
            }

            public MeshWithVertexInfo(MeshFilter meshFilter, List<int> vertexIndizes, List<Color> colors)
            {
                MeshFilter = meshFilter;
                VertexIndizes = vertexIndizes;
                Colors = colors;
            }

            public void AddVertex(int vertexIndex, Color color)
            {
                VertexIndizes.Add(vertexIndex);
                Colors.Add(color);
            }

            public void Clear()
            {
                VertexIndizes.Clear();
                Colors.Clear();
            }
        }

        void Awake()
        {
            RebuildCache();
        }

        /// <summary>
        /// Only objects active when this runs are cached; meshes created or enabled later are
        /// ignored until it is called again.
        /// </summary>
        public void RebuildCache()
        {
            meshFilterCache = Utils.FindObjectsInAllLoadedScenes<MeshFilter>(includeInactive: false);
            meshRendererCache.Clear();
            foreach (var meshFilter in meshFilterCache)
            {
                meshRendererCache.Add(meshFilter.gameObject.GetComponent<MeshRenderer>());
            }
        }

        void Update()
		{
            // Transform changed?
            if (transform.hasChanged)
            {
                // Unity sets hasChanged on a transform change but does not clear it, so it is
                // reset here to detect the next move. Changing Color alone triggers no rebake.
                transform.hasChanged = false;
                UpdateBounds();
                BakeDynamic();
            }
        }

        void OnDisable()
        {
            Clear();
        }

        /// <summary>
        /// Puts back the colours this volume overwrote and forgets them.
        /// </summary>
        public void Clear()
        {
            Color[] colors;
            foreach (var mfContainer in modifiedMeshes.Values)
            {
                if (mfContainer.MeshFilter == null || mfContainer.MeshFilter.sharedMesh == null)
                {
                    continue;
                }

                colors = mfContainer.MeshFilter.sharedMesh.colors;
                int count = mfContainer.VertexIndizes.Count;
                for (int i = 0; i < count; i++)
                {
                    colors[mfContainer.VertexIndizes[i]] = mfContainer.Colors[i];
                }
                mfContainer.MeshFilter.sharedMesh.SetColors(colors);
            }
            modifiedMeshes.Clear();
        }

        public void BakeDynamic()
        {
            Vector3[] vertices;
            Color[] colors;
            MeshFilter meshFilter;
            MeshRenderer meshRenderer;
            MeshWithVertexInfo mfContainer;
            for (int meshCounter = 0; meshCounter < meshFilterCache.Count; meshCounter++)
            {
                // Skipped entries keep any saved colors. The activeInHierarchy test applies to
                // this volume, not to the mesh.
                meshFilter = meshFilterCache[meshCounter];
                meshRenderer = meshRendererCache[meshCounter];

                // Skip meshes that are gone or not affected by this volume.
                if (meshFilter == null || meshRenderer == null || meshFilter.sharedMesh == null || !gameObject.activeInHierarchy || !Utils.IsObjectInLayerMask(ReceivingLayers, meshFilter.gameObject))
                {
                    continue;
                }

                // skip renderer if not in bounds, unless it still holds colours this volume has to
                // put back
                if (!meshRenderer.bounds.Intersects(Bounds) && !(modifiedMeshes.TryGetValue(meshFilter, out mfContainer) && mfContainer.VertexIndizes.Count > 0))
                {
                    continue;
                }

                // An empty color array is first filled with white, one entry per vertex, so
                // indices line up with vertices.
                colors = meshFilter.sharedMesh.colors;
                if (colors.Length == 0)
                {
                    colors = meshFilter.sharedMesh.colors = Enumerable.Repeat(Color.white, meshFilter.sharedMesh.vertices.Length).ToArray();
                }

                // Restoring before recapturing keeps the saved colors as the originals. A gray
                // vertex painted red is set back to gray here, then saved as gray and painted red
                // again if it is still inside. A mesh the volume has left therefore ends this bake
                // restored, with an empty record.
                if (modifiedMeshes.ContainsKey(meshFilter))
                {
                    // restore the colors from the previous bake
                    mfContainer = modifiedMeshes[meshFilter];
                    int count = mfContainer.VertexIndizes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        colors[mfContainer.VertexIndizes[i]] = mfContainer.Colors[i];
                    }
                    mfContainer.Clear();
                }
                else
                {
                    mfContainer = new MeshWithVertexInfo(meshFilter);
                    modifiedMeshes.Add(meshFilter, mfContainer);
                }

                vertices = meshFilter.sharedMesh.vertices;
                int length = vertices.Length;
                for (int vertexIndex = 0; vertexIndex < length; vertexIndex++)
                {
                    // Only the flat Color is used, never the curve, and the vertex alpha is kept.
                    if (ContainsPoint(meshFilter.transform.TransformPoint(vertices[vertexIndex])))
                    {
                        mfContainer.AddVertex(vertexIndex, colors[vertexIndex]);
                        colors[vertexIndex] = new Color(Color.r, Color.g, Color.b, colors[vertexIndex].a);
                    }
                }

                meshFilter.sharedMesh.SetColors(colors);
            }
        }
    }
}
