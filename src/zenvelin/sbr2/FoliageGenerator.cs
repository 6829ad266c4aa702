/*
 * Scatters trees, rocks, grass, bushes and props over a combined terrain mesh that sits under the
 * TerrainGenerator, and thins some of them out by quality level. Each Generate method first clears
 * its category's children inside an x band derived from the terrain's render bounds and that
 * category's Start/End percentages. It then steps along x, casts a ray straight down from y = 300
 * onto the mesh with IntersectRayMesh, and rejects hits by chance checks, color volumes and slope.
 * Each accepted hit gets a random prefab from Settings under the category's container. Containers
 * are found or created lazily under a Foliage root on the terrain object. ChangeQualityLevel later
 * toggles the renderers of trees, rocks and grass through a renderer list cached per container.
 */
using System.Collections.Generic;
using UnityEngine;

using Debug = UnityEngine.Debug;
using System.Linq;
using System;

namespace zenvelin.sbr2
{
    /// <summary>
    /// The TerrainGenerator on the same GameObject supplies the combined terrain mesh, the track
    /// width and the front and back bulge widths that place every ray; generated objects are
    /// parented under its transform, not under this one.
    /// </summary>
    [RequireComponent(typeof(QualityChanger))]
    [RequireComponent(typeof(TerrainGenerator))]
    public class FoliageGenerator : MonoBehaviour, IQualityChanger
    {
        /// <summary>
        /// Child GameObject names used with Utils.FindOrCreate: Foliage under the terrain object,
        /// and one container per category under Foliage.
        /// </summary>
        public const string RootObjectName = "Foliage";
        public const string TreesObjectName = "Trees";
        public const string RocksObjectName = "Rocks";
        public const string GrassObjectName = "Grass";
        public const string BushObjectName = "Bushes";
        public const string StuffObjectName = "Stuff";

        /// <summary>
        /// Holds per-category spacing, margins, slope limits, scales, rotation variances, avoidance
        /// flags and prefab ratios; every Generate and Destroy method reads it, so it has to be
        /// assigned before any of them runs.
        /// </summary>
        public FoliageSettings Settings;

        [Range(0f, 100f)]
        public float AllStartGenX = 0f;
        [Range(0f, 100f)]
        public float AllEndGenX = 100f;

        /// <summary>
        /// Start and End are percentages of the terrain's x extent in render bounds and pick the
        /// band a category clears and refills; e.g. 25 and 75 on bounds from 0 to 200 give x 50 to
        /// 150 before margin clamping.
        /// </summary>
        [Range(0f, 100f)]
        public float TreeStartGenX = 0f;
        [Range(0f, 100f)]
        public float TreeEndGenX = 100f;
        /// <summary>
        /// Evaluated at the tree's x normalized over the full bounds (0 at min.x, 1 at max.x) and
        /// used as a placement chance; the default flat curve at 1 lets every step go on to the
        /// raycast.
        /// </summary>
        public AnimationCurve TreeCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));

        [Range(0f, 100f)]
        public float RockStartGenX = 0f;
        [Range(0f, 100f)]
        public float RockEndGenX = 100f;

        [Range(0f, 100f)]
        public float GrassStartGenX = 0f;
        [Range(0f, 100f)]
        public float GrassEndGenX = 100f;
        /// <summary>
        /// Plays the same role for grass as TreeCurve does for trees, but it is the second gate,
        /// checked only after the z falloff has passed.
        /// </summary>
        public AnimationCurve GrassCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));

        [Range(0f, 100f)]
        public float BushStartGenX = 0f;
        [Range(0f, 100f)]
        public float BushEndGenX = 100f;

        [Range(0f, 100f)]
        public float StuffStartGenX = 0f;
        [Range(0f, 100f)]
        public float StuffEndGenX = 100f;

        protected float prevAllStartGenX = -1f;
        protected float prevAllEndGenX = -1f;

        protected MeshRenderer meshRenderer;
        /// <summary>
        /// Looks up the MeshRenderer on the Combined Terrain child of the terrain object; while
        /// that child does not exist it returns null and tries again on the next access. Its bounds
        /// set the x extent of every generation band.
        /// </summary>
        public MeshRenderer MeshRenderer
        {
            get
            {
                if (meshRenderer == null)
                {
                    var combindedTerrainTransform = TerrainGenerator.transform.Find("Combined Terrain");
                    if (combindedTerrainTransform != null)
                    {
                        meshRenderer = combindedTerrainTransform.GetComponent<MeshRenderer>();
                    }
                }
                return meshRenderer;
            }
        }

        protected MeshFilter meshFilter;
        /// <summary>
        /// Reads the same Combined Terrain child as MeshRenderer. Its sharedMesh is the surface
        /// every ray is cast against and the source of triangle vertices for flat normals. It
        /// dereferences the Find result directly, so the child must exist before this is read.
        /// </summary>
        public MeshFilter MeshFilter
        {
            get
            {
                if (meshFilter == null)
                {
                    meshFilter = TerrainGenerator.transform.Find("Combined Terrain").GetComponent<MeshFilter>();
                }
                return meshFilter;
            }
        }

        protected Transform root;
        /// <summary>
        /// Foliage container under the terrain transform, created on first use; every category
        /// container hangs below it.
        /// </summary>
        public Transform Root
        {
            get
            {
                if (root == null)
                {
                    root = Utils.FindOrCreate(TerrainGenerator.transform, RootObjectName);
                }
                return root;
            }
        }

        protected TerrainGenerator terrainGenerator;
        /// <summary>
        /// Cached GetComponent; RequireComponent on the class keeps a TerrainGenerator on this
        /// object.
        /// </summary>
        public TerrainGenerator TerrainGenerator
        {
            get
            {
                if (terrainGenerator == null)
                {
                    terrainGenerator = GetComponent<TerrainGenerator>();
                }
                return terrainGenerator;
            }
        }

        /// <summary>
        /// Removes the whole Foliage hierarchy through Utils.SmartDestroy. It reads the cached root
        /// field, so it does nothing until Root has been resolved by this instance.
        /// </summary>
        public void DestroyFoliage()
        {
            if (root != null)
            {
                Utils.SmartDestroy(root.gameObject);
            }
        }

        public int IntersectRayMesh(Ray ray, MeshFilter meshFilter, out RaycastHit hit)
        {
            // Tests the ray against every triangle of the mesh in world space and fills hit with
            // the nearest one in front of the ray's origin. The normal is interpolated from the
            // mesh's vertex normals, or is the face normal when the mesh has none. Returns how
            // many triangles the ray crosses, so 0 means no hit.
            hit = new RaycastHit();
            var mesh = meshFilter.sharedMesh;
            var triangles = mesh.triangles;
            var vertices = mesh.vertices;
            var normals = mesh.normals;
            // A normal goes through the inverse transpose: divided by the scale, then rotated.
            var scale = meshFilter.transform.lossyScale;
            var inverseScale = new Vector3(1f / scale.x, 1f / scale.y, 1f / scale.z);
            int hitCount = 0;
            int nearestTriangle = -1;
            // Reads indices three at a time; the i + 2 bound stops before a trailing partial
            // triple.
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                // Vertices are moved to world space so that distance and point are measured along
                // the world-space ray.
                var v1 = meshFilter.transform.TransformPoint(vertices[triangles[i]]);
                var edge1 = meshFilter.transform.TransformPoint(vertices[triangles[i + 1]]) - v1;
                var edge2 = meshFilter.transform.TransformPoint(vertices[triangles[i + 2]]) - v1;

                // Möller–Trumbore: solve origin + t * direction = v1 + u * edge1 + v * edge2.
                var p = Vector3.Cross(ray.direction, edge2);
                float det = Vector3.Dot(edge1, p);
                // A near-zero determinant means the ray runs parallel to the triangle's plane, and
                // the divisions below would blow up.
                if (Mathf.Abs(det) < 1e-8f)
                    continue;
                var s = ray.origin - v1;
                float u = Vector3.Dot(s, p) / det;
                var q = Vector3.Cross(s, edge1);
                float v = Vector3.Dot(ray.direction, q) / det;
                float distance = Vector3.Dot(edge2, q) / det;
                // u and v are the barycentric weights of the second and third vertex. The point is
                // inside the triangle only when both are non-negative and their sum is at most 1,
                // and a negative distance lies behind the origin. E.g. u = 0.2 and v = 0.3 give
                // the first vertex a weight of 0.5.
                if (u < 0f || v < 0f || u + v > 1f || distance < 0f)
                    continue;

                // Every crossing is counted, even farther ones, so a ray through two stacked
                // surfaces returns 2 while hit keeps the nearer one.
                hitCount++;
                // The first crossing is always stored, because hit.distance starts at 0; later
                // ones replace it only when strictly closer.
                if (nearestTriangle >= 0 && distance >= hit.distance)
                    continue;

                nearestTriangle = i / 3;
                hit.point = ray.GetPoint(distance);
                hit.distance = distance;
                // The smooth normal uses the same barycentric weights (1 - u - v, u, v) and
                // applies only when every vertex has a normal. Otherwise the cross of the
                // world-space edges gives the face normal, whose sign follows the triangle's
                // winding.
                hit.normal = normals.Length == vertices.Length
                    ? (meshFilter.transform.rotation * Vector3.Scale(normals[triangles[i]] * (1f - u - v) + normals[triangles[i + 1]] * u + normals[triangles[i + 2]] * v, inverseScale)).normalized
                    : Vector3.Cross(edge1, edge2).normalized;
            }

            // RaycastHit.triangleIndex has no setter; it reads the struct's internal face id.
            object boxedHit = hit;
            // RaycastHit is a struct, so it is boxed, written through reflection and unboxed back;
            // a write into an unboxed copy would be lost. Without a hit, nearestTriangle stays -1,
            // so callers check the returned count before they read triangleIndex.
            typeof(RaycastHit).GetField("m_FaceID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(boxedHit, (uint)nearestTriangle);
            hit = (RaycastHit)boxedHit;
            return hitCount;
        }

        protected Dictionary<int, List<MeshRenderer>> _cachedMeshRenderers;
        /// <summary>
        /// Maps a container's instance ID to the renderers collected on the first hide call for it.
        /// The list is never rebuilt, so children created later by a Generate method are not in it.
        /// </summary>
        public Dictionary<int, List<MeshRenderer>> cachedMeshRenderers
        {
            get
            {
                if (_cachedMeshRenderers == null)
                {
                    _cachedMeshRenderers = new Dictionary<int, List<MeshRenderer>>();
                }

                return _cachedMeshRenderers;
            }
        }

        /// <summary>
        /// Quality 0 keeps every third tree, every second rock and every fourth grass group.
        /// Quality 1 keeps every second tree, all rocks and every second grass group. Levels 2 to 4
        /// pass n = 1, which enables everything again and so undoes a lower level. Any other value
        /// leaves the renderers as they are.
        /// </summary>
        public void ChangeQualityLevel(int newQualityLevel)
        {
            switch (newQualityLevel)
            {
                case 0: // very low
                    hideEveryNthMesh(Trees, 3);
                    hideEveryNthMesh(Rocks, 2);
                    hideEveryNthMeshLOD(Grass, 4);
                    break;

                case 1: // low
                    hideEveryNthMesh(Trees, 2);
                    hideEveryNthMesh(Rocks, 1);
                    hideEveryNthMeshLOD(Grass, 2);
                    break;

                case 2: // medium
                    hideEveryNthFoliageItem(1);
                    break;

                case 3: // high
                    hideEveryNthFoliageItem(1);
                    break;

                case 4: // very high
                    hideEveryNthFoliageItem(1);
                    break;

                default: // Unknown quality. Possibly a custom quality set in the settings menu.
                    break;
            }
        }

        /// <summary>
        /// With n = 1, i % n is always 0, so every cached renderer in all three containers ends up
        /// enabled.
        /// </summary>
        protected void hideEveryNthFoliageItem(int n)
        {
            hideEveryNthMesh(Trees, n);
            hideEveryNthMesh(Rocks, n);
            hideEveryNthMeshLOD(Grass, n);
        }

        /// <summary>
        /// DISABLE the MeshRenderer for all sub-objects that have a MeshRenderer component attached but only in every nth object.
        /// Use this for things like trees and rocks.
        /// </summary>
        /// <param name="n"></param>
        protected void hideEveryNthMesh(Transform root, int n)
        {
            // Keyed by instance ID, so each container gets its own cached list.
            int id = root.GetInstanceID();

            if (!this.cachedMeshRenderers.ContainsKey(id))
            {
                // Scans direct children only. A child without its own MeshRenderer is skipped, so
                // it neither counts nor shifts the on/off pattern.
                var renderers = new List<MeshRenderer>(root.transform.childCount);

                for (int i = 0; i < root.transform.childCount; i++)
                {
                    var renderer = root.GetChild(i).GetComponent<MeshRenderer>();
                    if (renderer != null)
                    {
                        renderers.Add(renderer);
                    }
                }

                this.cachedMeshRenderers.Add(id, renderers);
            }

            var childRenderers = this.cachedMeshRenderers[id];
            for (int i = 0; i < childRenderers.Count; i++)
            {
                // Keeps indices 0, n, 2n, and so on, enabled and disables the rest; e.g. n = 3
                // over 7 renderers enables indices 0, 3 and 6.
                childRenderers[i].enabled = (i % n == 0);
            }
        }

        /// <summary>
        /// DISABLE the MeshRenderer for all sub-objects that have a MeshRenderer component attached but only in every nth object but keep a LOD1 visible in place (this way there will be holes in the LOD0 object).
        /// Use this for things like grass.
        /// </summary>
        /// <param name="n"></param>
        protected void hideEveryNthMeshLOD(Transform root, int n)
        {
            int id = root.GetInstanceID();

            if (!this.cachedMeshRenderers.ContainsKey(id))
            {
                var renderers = new List<MeshRenderer>(root.transform.childCount * 2);

                // Collects renderers from the container's grandchildren in child order, so
                // renderers that share a parent sit next to each other in the list that the
                // grouping below relies on.
                for (int i = 0; i < root.childCount; i++)
                {
                    for (int j = 0; j < root.GetChild(i).childCount; j++)
                    {
                        var renderer = root.GetChild(i).GetChild(j).GetComponent<MeshRenderer>();
                        if (renderer != null)
                        {
                            renderers.Add(renderer);
                        }
                    }
                }

                this.cachedMeshRenderers.Add(id, renderers);
            }

            var childRenderers = this.cachedMeshRenderers[id];

            if (childRenderers.Count > 0)
            {
                Transform previous = childRenderers[0].transform.parent;
                // n2 counts groups. It goes up each time the parent changes, and every renderer in
                // a group gets the same state. E.g. n = 2 with parents A, A, B, C, C gives n2 = 0,
                // 0, 1, 2, 2, which enables A and C and disables B.
                int n2 = 0;
                for (int i = 0; i < childRenderers.Count; i++)
                {
                    if (childRenderers[i].transform.parent != previous)
                        n2++;
                    childRenderers[i].enabled = (n2 % n == 0);
                    previous = childRenderers[i].transform.parent;
                }
            }
        }

        /// <summary>
        /// When the object has its own renderer, material slot i is swapped for a random material
        /// for the current quality level, if the ratio has one for i. Without a renderer, child i's
        /// renderer gets the material for index i as its only material, so child order maps to
        /// material index.
        /// </summary>
        protected static void AssignMaterialFromRatios(GameObject obj, FoliageSettings.PrefabRatio prefabRatio)
        {
            var renderer = obj.GetComponent<MeshRenderer>();

            if (renderer != null)
            {
                for (int i = 0; i < renderer.sharedMaterials.Length; i++)
                {
                    if (prefabRatio.HasMaterialForIndex(i))
                    {
                        // sharedMaterials returns a copy of the array, so the edited array has to
                        // be written back through the setter to take effect.
                        var materials = renderer.sharedMaterials;
                        Material newMat = prefabRatio.GetRandomMaterial(QualitySettings.GetQualityLevel(), i);
                        materials[i] = newMat;
                        renderer.sharedMaterials = materials;
                    }
                }
            }
            else if (obj.transform.childCount > 0)
            {
                for (int i = 0; i < obj.transform.childCount; i++)
                {
                    renderer = obj.transform.GetChild(i).GetComponent<MeshRenderer>();
                    if (renderer != null)
                    {
                        if (prefabRatio.HasMaterialForIndex(i))
                        {
                            renderer.sharedMaterial = prefabRatio.GetRandomMaterial(QualitySettings.GetQualityLevel(), i);
                        }
                    }
                }
            }
        }

        protected Transform trees;
        public Transform Trees
        {
            get
            {
                if (trees == null)
                {
                    trees = Utils.FindOrCreate(Root, TreesObjectName);
                }
                return trees;
            }
        }

        /// <summary>
        /// Clears trees in the band that GenerateTrees refills. The band is widened by TreeDistance
        /// on each side, because placement jitter of up to 0.4 × TreeDistance can put a tree just
        /// outside [min, max].
        /// </summary>
        public void DestroyTrees()
        {
            if (Trees == null)
                return;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            // The band limit is a percentage of the bounds' x length, clamped inside the margin.
            // E.g. bounds x from -50 to 150 (length 200), TreeStartGenX 10 and TreeMargin 5 give
            // -50 + 20 = -30, which is inside [-45, 145]; TreeEndGenX 100 gives 150, which is
            // clamped to 145.
            var min = Mathf.Clamp(terrainDepth + length * TreeStartGenX / 100f, terrainDepth + Settings.TreeMargin, terrainLength - Settings.TreeMargin);
            var max = Mathf.Clamp(terrainDepth + length * TreeEndGenX / 100f, terrainDepth + Settings.TreeMargin, terrainLength - Settings.TreeMargin);

            // Walks backwards so removing a child cannot shift the indices still to be visited.
            for (int i = Trees.childCount - 1; i >= 0; i--)
            {
                if (Trees.GetChild(i).position.x >= min - Settings.TreeDistance && Trees.GetChild(i).position.x <= (max + Settings.TreeDistance))
                {
                    Utils.SmartDestroy(Trees.GetChild(i).gameObject);
                }
            }
        }

        /// <summary>
        /// Clears the band, then walks x from min in TreeDistance steps. Each step places at most
        /// one tree, always on the back side of the track.
        /// </summary>
        public void GenerateTrees()
        {
            int generatedTreeCount = 0;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * TreeStartGenX / 100f, terrainDepth + Settings.TreeMargin, terrainLength - Settings.TreeMargin);
            var max = Mathf.Clamp(terrainDepth + length * TreeEndGenX / 100f, terrainDepth + Settings.TreeMargin, terrainLength - Settings.TreeMargin);

            // Repeats the clearing of DestroyTrees inline, so regenerating does not stack new
            // trees on old ones.
            for (int i = Trees.childCount - 1; i >= 0; i--)
            {
                if (Trees.GetChild(i).position.x >= min - Settings.TreeDistance && Trees.GetChild(i).position.x <= (max + Settings.TreeDistance))
                {
                    Utils.SmartDestroy(Trees.GetChild(i).gameObject);
                }
            }

            var triangles = MeshFilter.sharedMesh.triangles;
            var vertices = MeshFilter.sharedMesh.vertices;

            // Fetched once before the loop, inactive volumes included; used only when
            // TreesAvoidColorVolumes is set.
            var colorVolumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: true);

            var x = min;
            // intValue is x normalized over the whole bounds, 0 at min.x and 1 at max.x, and is
            // recomputed with every step for TreeCurve.
            float intValue = (x - terrainDepth) / length;

            for (; x < max; x += Settings.TreeDistance, intValue = (x - terrainDepth) / length)
            {
                // The curve value at this x is passed to Utils.RandomResult as the placement
                // chance, so a curve at 0 skips the step.
                if (!Utils.RandomResult(TreeCurve.Evaluate(intValue), 0.0001f))
                    continue;

                RaycastHit hit;
                // x is jittered by at most ±0.4 × TreeDistance, so neighbouring samples cannot
                // swap order. The ray starts at y = 300, and z falls between the back track edge
                // (center plus half TrackWidth) and that edge plus BackBulgeWidth.
                var sourcePoint = new Vector3(x + UnityEngine.Random.Range(-Settings.TreeDistance * 0.4f, +Settings.TreeDistance * 0.4f), 300, MeshRenderer.transform.position.z + terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, this.TerrainGenerator.BackBulgeWidth));
                var ray = new Ray(sourcePoint, Vector3.down);

                // A miss, such as a ray beyond the mesh edge, skips the step.
                if (IntersectRayMesh(ray, MeshFilter, out hit) <= 0)
                    continue;

                if (Settings.TreesAvoidColorVolumes)
                {
                    if (colorVolumes.Any(v => v.ContainsPoint(hit.point)))
                        continue;
                }

                // Rebuilds the hit triangle from hit.triangleIndex to get its flat face normal;
                // trees never use the interpolated hit.normal.
                var v1 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3]]);
                var v2 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 1]]);
                var v3 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 2]]);
                Vector3 normal = Vector3.Cross(v2 - v1, v3 - v1).normalized;
                Vector3 tangent = v1 - v2;

                // Slope test: projecting the unit normal onto up gives |cos| of its tilt, so the
                // value is 0 on flat ground and 1 - 0.707 ≈ 0.29 at 45°. A TreeSlopeLimit of 0.3
                // accepts 45° and rejects 50° (≈ 0.36).
                if (1f - Vector3.Project(normal.normalized, Vector3.up).magnitude >= Settings.TreeSlopeLimit)
                    continue;

                generatedTreeCount += 1;

                // The chosen ratio supplies both the prefab and, through AssignMaterialFromRatios,
                // its materials.
                var prefabRatio = Settings.GetRandomPrefab(FoliageType.Tree);

                GameObject obj = Utils.SmartInstantiate(prefabRatio.Prefab, Trees);
                var scale = UnityEngine.Random.Range(Settings.TreeMinScale, Settings.TreeMaxScale);
                // Sinks the tree by a random ground intersection times its scale, e.g. 0.2 × 1.5 =
                // 0.3 below the hit point, so larger trees sink deeper.
                obj.transform.position = hit.point + new Vector3(0, -UnityEngine.Random.Range(Settings.TreeGroundIntersectionMin, Settings.TreeGroundIntersectionMax) * scale, 0);
                // Adds an extra ±0.1 to the height on top of the uniform scale, so trees of equal
                // width differ in height.
                obj.transform.localScale = new Vector3(scale, scale + UnityEngine.Random.Range(-0.1f, 0.1f), scale);
                // Keeps only the yaw of the instantiated rotation, then adds a random yaw and a z
                // tilt within ±half of TreeRotZVarianceInDeg; trees stay upright whatever the
                // ground normal is.
                var quat = obj.transform.rotation.eulerAngles;
                quat.z = 0;
                quat.x = 0;
                obj.transform.rotation = Quaternion.Euler(new Vector3(quat.x, quat.y + UnityEngine.Random.Range(Settings.TreeRotYMinInDeg, Settings.TreeRotYMaxInDeg), quat.z + UnityEngine.Random.Range(-0.5f * Settings.TreeRotZVarianceInDeg, 0.5f * Settings.TreeRotZVarianceInDeg)));

                AssignMaterialFromRatios(obj, prefabRatio);
            }

            // Counts only placed trees; steps rejected by the curve, a miss, a color volume or the
            // slope are left out.
            Debug.Log("Generated " + generatedTreeCount + " trees.");
        }

        protected Transform rocks;
        public Transform Rocks
        {
            get
            {
                if (rocks == null)
                {
                    rocks = Utils.FindOrCreate(Root, RocksObjectName);
                }
                return rocks;
            }
        }

        /// <summary>
        /// Follows DestroyTrees, using the rock band, RockMargin and RockDistance.
        /// </summary>
        public void DestroyRocks()
        {
            if (Rocks == null)
                return;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * RockStartGenX / 100f, terrainDepth + Settings.RockMargin, terrainLength - Settings.RockMargin);
            var max = Mathf.Clamp(terrainDepth + length * RockEndGenX / 100f, terrainDepth + Settings.RockMargin, terrainLength - Settings.RockMargin);

            for (int i = Rocks.childCount - 1; i >= 0; i--)
            {
                if (Rocks.GetChild(i).position.x >= min - Settings.RockDistance && Rocks.GetChild(i).position.x <= (max + Settings.RockDistance))
                {
                    Utils.SmartDestroy(Rocks.GetChild(i).gameObject);
                }
            }
        }

        /// <summary>
        /// Unlike trees, rocks have no chance curve, and each step picks the front or back side at
        /// 50%. Every step that hits acceptable ground therefore places a rock.
        /// </summary>
        public void GenerateRocks()
        {
            int generatedRockCount = 0;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * RockStartGenX / 100f, terrainDepth + Settings.RockMargin, terrainLength - Settings.RockMargin);
            var max = Mathf.Clamp(terrainDepth + length * RockEndGenX / 100f, terrainDepth + Settings.RockMargin, terrainLength - Settings.RockMargin);

            for (int i = Rocks.childCount - 1; i >= 0; i--)
            {
                if (Rocks.GetChild(i).position.x >= min - Settings.RockDistance && Rocks.GetChild(i).position.x <= (max + Settings.RockDistance))
                {
                    Utils.SmartDestroy(Rocks.GetChild(i).gameObject);
                }
            }

            var triangles = MeshFilter.sharedMesh.triangles;
            var vertices = MeshFilter.sharedMesh.vertices;

            var colorVolumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: true);

            var x = min;
            for (; x < max; x += Settings.RockDistance)
            {
                bool isFrontSide = Utils.RandomResult(0.5f, 0.0001f);

                RaycastHit hit;
                // Front z runs from the front track edge (center minus half TrackWidth) outward by
                // up to FrontBulgeWidth, and back mirrors this with BackBulgeWidth. E.g. center 0,
                // TrackWidth 10 and FrontBulgeWidth 20 give a front z in [-25, -5].
                var sourcePoint = new Vector3(x + UnityEngine.Random.Range(-Settings.RockDistance * 0.4f, +Settings.RockDistance * 0.4f), 300, isFrontSide ? MeshRenderer.transform.position.z - terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, -this.TerrainGenerator.FrontBulgeWidth) : MeshRenderer.transform.position.z + terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, this.TerrainGenerator.BackBulgeWidth));
                var ray = new Ray(sourcePoint, Vector3.down);

                if (IntersectRayMesh(ray, MeshFilter, out hit) <= 0)
                    continue;

                if (Settings.RocksAvoidColorVolumes)
                {
                    if (colorVolumes.Any(v => v.ContainsPoint(hit.point)))
                        continue;
                }

                Vector3 normal, tangent;

                // With smooth normals, the interpolated hit.normal drives both the slope test and
                // the orientation. Otherwise the hit triangle's flat face is used, with one of its
                // edges as the forward direction.
                if (Settings.RocksSmoothNormals)
                {
                    normal = hit.normal;
                    tangent = Utils.CreateNormal(hit.normal);
                }
                else
                {
                    var v1 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3]]);
                    var v2 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 1]]);
                    var v3 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 2]]);
                    normal = Vector3.Cross(v2 - v1, v3 - v1).normalized;
                    tangent = v1 - v2;
                }

                if (1f - Vector3.Project(normal.normalized, Vector3.up).magnitude >= Settings.RockSlopeLimit)
                    continue;

                generatedRockCount += 1;

                var prefabRatio = Settings.GetRandomPrefab(FoliageType.Rock);

                GameObject obj = Utils.SmartInstantiate(prefabRatio.Prefab, Rocks);
                var scale = UnityEngine.Random.Range(Settings.RockMinScale, Settings.RockMaxScale);
                // Scale is set before position, because the sink depth reads localScale.y.
                obj.transform.localScale = Vector3.one * scale;
                obj.transform.position = hit.point + new Vector3(0, -Settings.RockGroundIntersection * obj.transform.localScale.y, 0);
                obj.transform.rotation = Quaternion.identity;
                var rotQuat = obj.transform.rotation;
                // Looking along the tangent with the normal as up tilts the rock onto the ground.
                // The Rotate in Space.Self then spins it about that normal and adds a z tilt
                // within ±half of RockRotZVarianceInDeg.
                rotQuat.SetLookRotation(tangent, normal);
                obj.transform.rotation = rotQuat;
                obj.transform.Rotate(0, UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(-0.5f * Settings.RockRotZVarianceInDeg, 0.5f * Settings.RockRotZVarianceInDeg), Space.Self);

                AssignMaterialFromRatios(obj, prefabRatio);
            }
            Debug.Log("Generated " + generatedRockCount + " rocks.");
        }

        protected Transform grass;
        public Transform Grass
        {
            get
            {
                if (grass == null)
                {
                    grass = Utils.FindOrCreate(Root, GrassObjectName);
                }
                return grass;
            }
        }

        /// <summary>
        /// Widens the band by the larger of the front and back spacings, because GenerateGrass
        /// jitters each side by up to 0.4 of its own spacing.
        /// </summary>
        public void DestroyGrass()
        {
            if (Grass == null)
                return;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * GrassStartGenX / 100f, terrainDepth + Settings.GrassMargin, terrainLength - Settings.GrassMargin);
            var max = Mathf.Clamp(terrainDepth + length * GrassEndGenX / 100f, terrainDepth + Settings.GrassMargin, terrainLength - Settings.GrassMargin);

            // Spacing shrinks as density rises, following 1 - log2(1 + density): density 0 gives a
            // spacing of 1, and density 0.5 gives 1 - 0.585 ≈ 0.415.
            var frontDistance = 1f - Mathf.Log(1 + Settings.GrassDensityFront, 2);
            var backDistance = 1f - Mathf.Log(1 + Settings.GrassDensityBack, 2);
            var maxDistance = Mathf.Max(frontDistance, backDistance);

            for (int i = Grass.childCount - 1; i >= 0; i--)
            {
                if (Grass.GetChild(i).position.x >= min - maxDistance && Grass.GetChild(i).position.x <= (max + maxDistance))
                {
                    Utils.SmartDestroy(Grass.GetChild(i).gameObject);
                }
            }
        }

        /// <summary>
        /// Front and back each have their own x cursor and spacing. Each pass advances one of them,
        /// and the loop runs until both have reached max.
        /// </summary>
        public void GenerateGrass()
        {
            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * GrassStartGenX / 100f, terrainDepth + Settings.GrassMargin, terrainLength - Settings.GrassMargin);
            var max = Mathf.Clamp(terrainDepth + length * GrassEndGenX / 100f, terrainDepth + Settings.GrassMargin, terrainLength - Settings.GrassMargin);

            var frontDistance = 1f - Mathf.Log(1 + Settings.GrassDensityFront, 2);
            var backDistance = 1f - Mathf.Log(1 + Settings.GrassDensityBack, 2);
            var maxDistance = Mathf.Max(frontDistance, backDistance);

            for (int i = Grass.childCount - 1; i >= 0; i--)
            {
                if (Grass.GetChild(i).position.x >= min - maxDistance && Grass.GetChild(i).position.x <= (max + maxDistance))
                {
                    Utils.SmartDestroy(Grass.GetChild(i).gameObject);
                }
            }

            var triangles = MeshFilter.sharedMesh.triangles;
            var vertices = MeshFilter.sharedMesh.vertices;

            var colorVolumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: true);

            var xFront = min;
            var xBack = min;

            float intValue = 0f;
            var generatedGrassCount = 0;

            while (xFront < max || xBack < max)
            {
                RaycastHit hit;
                bool isFront;
                Vector3 sourcePoint;

                // Picks front at 50% while the front cursor still has room. Once the back cursor
                // reaches max, front is forced; once the front cursor reaches max, back is taken.
                if ((Utils.RandomResult(0.5f, 0.0001f) && xFront < max) || xBack >= max)
                {
                    isFront = true;
                    // Front z runs from the center minus TrackWidth × GrassTrackWidth outward by
                    // up to FrontBulgeWidth × GrassTerrainDepthLimitFront; the back branch mirrors
                    // this.
                    sourcePoint = new Vector3(xFront + UnityEngine.Random.Range(-frontDistance * 0.4f, +frontDistance * 0.4f), 300, MeshRenderer.transform.position.z - terrainGenerator.TrackWidth * Settings.GrassTrackWidth + UnityEngine.Random.Range(0f, -this.TerrainGenerator.FrontBulgeWidth * Settings.GrassTerrainDepthLimitFront));

                    // The cursor moves before any check, so a rejected point still uses up its
                    // slot; intValue is taken at the advanced position.
                    xFront += frontDistance;
                    intValue = (xFront - terrainDepth) / length;
                }
                else
                {
                    isFront = false;
                    sourcePoint = new Vector3(xBack + UnityEngine.Random.Range(-backDistance * 0.4f, +backDistance * 0.4f), 300, MeshRenderer.transform.position.z + terrainGenerator.TrackWidth * Settings.GrassTrackWidth + UnityEngine.Random.Range(0f, this.TerrainGenerator.BackBulgeWidth * Settings.GrassTerrainDepthLimitBack));

                    xBack += backDistance;
                    intValue = (xBack - terrainDepth) / length;
                }

                // There are two fall off checks: one on fixed track parameters and one on distance from center.
                bool accept = Utils.RandomResult(Settings.GrassFallOfCurve.Evaluate(Mathf.Abs(sourcePoint.z - MeshRenderer.transform.position.z) / (isFront ? this.TerrainGenerator.FrontBulgeWidth * Settings.GrassTerrainDepthLimitFront : this.TerrainGenerator.BackBulgeWidth * Settings.GrassTerrainDepthLimitBack)), 0.0001f); // #1
                if (accept)
                {
                    // Runs only when #1 passed, so the two chances multiply; e.g. 0.5 and 0.8 give
                    // 0.4.
                    accept = Utils.RandomResult(GrassCurve.Evaluate(intValue), 0.0001f); // #2
                }

                if (!accept)
                    continue;

                var ray = new Ray(sourcePoint, Vector3.down);
                if (IntersectRayMesh(ray, MeshFilter, out hit) <= 0)
                    continue;

                if (Settings.GrassAvoidColorVolumes)
                {
                    if (colorVolumes.Any(v => v.ContainsPoint(hit.point)))
                        continue;
                }

                Vector3 normal, tangent;

                // Same normal choice as for rocks; here the normal serves only the slope test
                // below.
                if (Settings.GrassSmoothNormals)
                {
                    normal = hit.normal;
                    tangent = Utils.CreateNormal(hit.normal);
                }
                else
                {
                    var v1 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3]]);
                    var v2 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 1]]);
                    var v3 = MeshFilter.transform.TransformPoint(vertices[triangles[hit.triangleIndex * 3 + 2]]);
                    normal = Vector3.Cross(v2 - v1, v3 - v1).normalized;
                    tangent = v1 - v2;
                }

                if (1f - Vector3.Project(normal.normalized, Vector3.up).magnitude >= Settings.GrassSlopeLimit)
                    continue;

                var prefabRatio = Settings.GetRandomPrefab(FoliageType.Grass);

                GameObject obj = Utils.SmartInstantiate(prefabRatio.Prefab, Grass);
                var scale = UnityEngine.Random.Range(Settings.GrassMinScale, Settings.GrassMaxScale);
                obj.transform.localScale = Vector3.one * scale;
                // Grass stays upright: the rotation is reset and gets only a random yaw and a z
                // tilt within ±half of GrassRotZVarianceInDeg.
                obj.transform.position = hit.point + new Vector3(0, -Settings.GrassGroundIntersection * obj.transform.localScale.y, 0);
                obj.transform.rotation = Quaternion.identity;
                obj.transform.rotation = Quaternion.identity;
                obj.transform.Rotate(0, UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(-0.5f * Settings.GrassRotZVarianceInDeg, 0.5f * Settings.GrassRotZVarianceInDeg), Space.Self);

                AssignMaterialFromRatios(obj, prefabRatio);

                // Counted only once an object exists, so every rejection path above leaves the
                // count unchanged.
                generatedGrassCount++;
            }

            Debug.Log("Generated " + generatedGrassCount + " grass patches.");
        }

        protected Transform bushs;
        public Transform Bushes
        {
            get
            {
                if (bushs == null)
                {
                    bushs = Utils.FindOrCreate(Root, BushObjectName);
                }
                return bushs;
            }
        }

        /// <summary>
        /// Follows DestroyTrees, using the bush band, BushMargin and BushDistance.
        /// </summary>
        public void DestroyBushes()
        {
            if (Bushes == null)
                return;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * BushStartGenX / 100f, terrainDepth + Settings.BushMargin, terrainLength - Settings.BushMargin);
            var max = Mathf.Clamp(terrainDepth + length * BushEndGenX / 100f, terrainDepth + Settings.BushMargin, terrainLength - Settings.BushMargin);

            for (int i = Bushes.childCount - 1; i >= 0; i--)
            {
                if (Bushes.GetChild(i).position.x >= min - Settings.BushDistance && Bushes.GetChild(i).position.x <= (max + Settings.BushDistance))
                {
                    Utils.SmartDestroy(Bushes.GetChild(i).gameObject);
                }
            }
        }

        /// <summary>
        /// Uses the same stepping and 50% front/back choice as GenerateRocks. The slope test always
        /// uses the interpolated hit.normal, and bushes stay upright with a random yaw and a small
        /// z tilt.
        /// </summary>
        public void GenerateBushes()
        {
            int generatedBushCount = 0;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * BushStartGenX / 100f, terrainDepth + Settings.BushMargin, terrainLength - Settings.BushMargin);
            var max = Mathf.Clamp(terrainDepth + length * BushEndGenX / 100f, terrainDepth + Settings.BushMargin, terrainLength - Settings.BushMargin);

            for (int i = Bushes.childCount - 1; i >= 0; i--)
            {
                if (Bushes.GetChild(i).position.x >= min - Settings.BushDistance && Bushes.GetChild(i).position.x <= (max + Settings.BushDistance))
                {
                    Utils.SmartDestroy(Bushes.GetChild(i).gameObject);
                }
            }

            var triangles = MeshFilter.sharedMesh.triangles;
            var vertices = MeshFilter.sharedMesh.vertices;

            var colorVolumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: true);

            var x = min;
            for (; x < max; x += Settings.BushDistance)
            {
                bool isFrontSide = Utils.RandomResult(0.5f, 0.0001f);

                RaycastHit hit;
                var sourcePoint = new Vector3(x + UnityEngine.Random.Range(-Settings.BushDistance * 0.4f, +Settings.BushDistance * 0.4f), 300, isFrontSide ? MeshRenderer.transform.position.z - terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, -this.TerrainGenerator.FrontBulgeWidth) : MeshRenderer.transform.position.z + terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, this.TerrainGenerator.BackBulgeWidth));
                var ray = new Ray(sourcePoint, Vector3.down);

                if (IntersectRayMesh(ray, MeshFilter, out hit) <= 0)
                    continue;

                if (Settings.BushAvoidColorVolumes)
                {
                    if (colorVolumes.Any(v => v.ContainsPoint(hit.point)))
                        continue;
                }

                var normal = hit.normal;

                if (1f - Vector3.Project(normal.normalized, Vector3.up).magnitude >= Settings.BushSlopeLimit)
                    continue;

                generatedBushCount += 1;

                var prefabRatio = Settings.GetRandomPrefab(FoliageType.Bush);

                GameObject obj = Utils.SmartInstantiate(prefabRatio.Prefab, Bushes);
                // Uniform scale between BushMinScale and BushMaxScale; it is set first because the
                // sink depth on the next line reads localScale.y.
                obj.transform.localScale = Vector3.one * UnityEngine.Random.Range(Settings.BushMinScale, Settings.BushMaxScale);
                obj.transform.position = hit.point + new Vector3(0, -Settings.BushGroundIntersection * obj.transform.localScale.y, 0);
                obj.transform.rotation = Quaternion.identity;
                obj.transform.Rotate(0, UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(-0.5f * Settings.BushRotZVarianceInDeg, 0.5f * Settings.BushRotZVarianceInDeg), Space.Self);

                AssignMaterialFromRatios(obj, prefabRatio);
            }

            Debug.Log("Generated " + generatedBushCount + " bushs.");
        }

        protected Transform stuffs;
        public Transform Stuff
        {
            get
            {
                if (stuffs == null)
                {
                    stuffs = Utils.FindOrCreate(Root, StuffObjectName);
                }
                return stuffs;
            }
        }

        /// <summary>
        /// Follows DestroyTrees, using the stuff band, StuffMargin and StuffDistance.
        /// </summary>
        public void DestroyStuff()
        {
            if (Stuff == null)
                return;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * StuffStartGenX / 100f, terrainDepth + Settings.StuffMargin, terrainLength - Settings.StuffMargin);
            var max = Mathf.Clamp(terrainDepth + length * StuffEndGenX / 100f, terrainDepth + Settings.StuffMargin, terrainLength - Settings.StuffMargin);

            for (int i = Stuff.childCount - 1; i >= 0; i--)
            {
                if (Stuff.GetChild(i).position.x >= min - Settings.StuffDistance && Stuff.GetChild(i).position.x <= (max + Settings.StuffDistance))
                {
                    Utils.SmartDestroy(Stuff.GetChild(i).gameObject);
                }
            }
        }

        /// <summary>
        /// Works like GenerateBushes, with the Stuff container and the Stuff settings.
        /// </summary>
        public void GenerateStuff()
        {
            int genCount = 0;

            var renderBounds = MeshRenderer.bounds;
            var terrainDepth = renderBounds.min.x;
            var terrainLength = renderBounds.max.x;
            var length = terrainLength - terrainDepth;
            var min = Mathf.Clamp(terrainDepth + length * StuffStartGenX / 100f, terrainDepth + Settings.StuffMargin, terrainLength - Settings.StuffMargin);
            var max = Mathf.Clamp(terrainDepth + length * StuffEndGenX / 100f, terrainDepth + Settings.StuffMargin, terrainLength - Settings.StuffMargin);

            for (int i = Stuff.childCount - 1; i >= 0; i--)
            {
                if (Stuff.GetChild(i).position.x >= min - Settings.StuffDistance && Stuff.GetChild(i).position.x <= (max + Settings.StuffDistance))
                {
                    Utils.SmartDestroy(Stuff.GetChild(i).gameObject);
                }
            }

            // Exit if no stuff objects to spawn
            if (Settings.StuffPrefabRatios.Length == 0)
            {
                // The band has already been cleared, so an empty prefab list still removes the old
                // objects before returning.
                return;
            }

            var triangles = MeshFilter.sharedMesh.triangles;
            var vertices = MeshFilter.sharedMesh.vertices;

            var colorVolumes = Utils.FindObjectsInAllLoadedScenes<ColorVolume>(includeInactive: true);

            var x = min;
            for (; x < max; x += Settings.StuffDistance)
            {
                bool isFrontSide = Utils.RandomResult(0.5f, 0.0001f);

                RaycastHit hit;
                var sourcePoint = new Vector3(x + UnityEngine.Random.Range(-Settings.StuffDistance * 0.4f, +Settings.StuffDistance * 0.4f), 300, isFrontSide ? MeshRenderer.transform.position.z - terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, -this.TerrainGenerator.FrontBulgeWidth) : MeshRenderer.transform.position.z + terrainGenerator.TrackWidth * 0.5f + UnityEngine.Random.Range(0f, this.TerrainGenerator.BackBulgeWidth));
                var ray = new Ray(sourcePoint, Vector3.down);

                if (IntersectRayMesh(ray, MeshFilter, out hit) <= 0)
                    continue;

                if (Settings.StuffAvoidColorVolumes)
                {
                    if (colorVolumes.Any(v => v.ContainsPoint(hit.point)))
                        continue;
                }

                var normal = hit.normal;

                if (1f - Vector3.Project(normal.normalized, Vector3.up).magnitude >= Settings.StuffSlopeLimit)
                    continue;

                genCount += 1;

                var prefabRatio = Settings.GetRandomPrefab(FoliageType.Stuff);

                GameObject obj = Utils.SmartInstantiate(prefabRatio.Prefab, Stuff);
                obj.transform.localScale = Vector3.one * UnityEngine.Random.Range(Settings.StuffMinScale, Settings.StuffMaxScale);
                obj.transform.position = hit.point + new Vector3(0, -Settings.StuffGroundIntersection * obj.transform.localScale.y, 0);
                obj.transform.rotation = Quaternion.identity;
                obj.transform.Rotate(0, UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(-0.5f * Settings.StuffRotZVarianceInDeg, 0.5f * Settings.StuffRotZVarianceInDeg), Space.Self);

                AssignMaterialFromRatios(obj, prefabRatio);
            }

            Debug.Log("Generated " + genCount + " stuff objects.");
        }

        public void OnValidate()
        {
        }
    }
}
