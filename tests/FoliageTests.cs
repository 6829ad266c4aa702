/*
 * Tests foliage placement on a generated test terrain. FoliageGenerator scatters trees, rocks,
 * grass, bushes and stuff in x bands on each side of the track, QualityChanger hides part of them
 * per quality level, and QualityMaterial with QualityMaterialUpdater picks materials by quality
 * level. Terrain builds a 21 by 9 vertex grid mesh on a "Combined Terrain" child, fixes the track
 * widths and gives every kind one prefab with unit scale and no tilt. It then seeds Random with 1,
 * so counts and positions repeat from run to run. The tests call the Generate methods, which
 * replace their earlier output, and count or inspect the children of each kind's root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using zenvelin.sbr2;

public class FoliageTests : SceneTest
{
    /// <summary>
    /// Every prefab starts with Bad, so a renderer still holding Bad after placement was given no
    /// slot material.
    /// </summary>
    private static readonly Material Bad = new Material { name = "bad" }, Mid = new Material { name = "mid" }, High = new Material { name = "high" };

    /// <summary>
    /// Builds the weighted material entry for one renderer slot, chosen by MaterialIndex.
    /// </summary>
    private static FoliageSettings.PrefabRatio.MaterialRatio Slot(int index, float ratio, QualityMaterial material) =>
        new FoliageSettings.PrefabRatio.MaterialRatio { MaterialIndex = index, Ratio = ratio, Material = material };

    /// <summary>A prefab with a renderer of one slot, or (blades > 0) a patch of blades with one renderer each.</summary>
    private static FoliageSettings.PrefabRatio Prefab(string name, int blades = 0)
    {
        var prefab = new GameObject(name);
        // Each blade is a child with its own renderer. Without blades, the prefab object carries
        // the single renderer itself.
        for (int i = 0; i < blades; i++)
            Add<MeshRenderer>("Blade", prefab).sharedMaterial = Bad;
        if (blades == 0)
            prefab.AddComponent<MeshRenderer>().sharedMaterial = Bad;
        // Only MaterialIndex 0 has an entry, so in the two-blade grass prefab the second blade
        // keeps Bad, as the first test checks.
        return new FoliageSettings.PrefabRatio { Prefab = prefab, MaterialRatios = new[] { Slot(0, 1f, new QualityMaterial { Bad = Bad, Mid = Mid }) } };
    }

    /// <summary>
    /// Terrain from x=0 to 100 and z=-20 to 20 (a vertex every 5 m), its height a function of x;
    /// the track 8 m wide with 10 m bulges. Every kind has one prefab, fixed scales and no lean.
    /// </summary>
    private static FoliageGenerator Terrain(Func<float, float> height)
    {
        var vertices = new List<Vector3>();
        var triangles = new List<int>();
        // i runs along x in 5 m steps (0 to 100) and j along z (-20 to 20). With 9 vertices per
        // column, vertex (i, j) sits at index i * 9 + j.
        for (int i = 0; i <= 20; i++)
        {
            for (int j = 0; j <= 8; j++)
            {
                vertices.Add(new Vector3(5f * i, height(5f * i), 5f * j - 20f));
                int a = i * 9 + j;
                // Each of the 20 by 8 cells adds two triangles, 320 in all. The cell with i = 10
                // and j = 4 holds x = 52, z = 1, and its first triangle is 2 * (10 * 8 + 4) = 168,
                // which the slope test expects.
                if (i < 20 && j < 8)
                    triangles.AddRange(new[] { a, a + 1, a + 9, a + 9, a + 1, a + 10 });
            }
        }
        var mesh = new Mesh { vertices = vertices.ToArray(), triangles = triangles.ToArray() };
        // The mesh gets normals from its vertices, because the triangles alone carry none.
        mesh.RecalculateNormals();

        var generator = Add<FoliageGenerator>("Terrain");
        generator.TerrainGenerator.TrackWidth = 8f;
        generator.TerrainGenerator.FrontBulgeWidth = 10f;
        generator.TerrainGenerator.BackBulgeWidth = 10f;
        Add<MeshFilter>("Combined Terrain", generator.gameObject).sharedMesh = mesh;
        generator.transform.Find("Combined Terrain").gameObject.AddComponent<MeshRenderer>();

        var s = ScriptableObject.CreateInstance<FoliageSettings>();
        s.TreePrefabRatios = new[] { Prefab("Tree") };
        s.RockPrefabRatios = new[] { Prefab("Rock") };
        s.GrassPrefabRatios = new[] { Prefab("Grass", blades: 2) };
        s.BushPrefabRatios = new[] { Prefab("Bush") };
        s.StuffPrefabRatios = new[] { Prefab("Crate") };
        // Unit scales everywhere, so placed heights and spacings can be checked in plain metres.
        s.TreeMinScale = s.TreeMaxScale = s.RockMinScale = s.RockMaxScale = s.GrassMinScale = s.GrassMaxScale = 1f;
        s.BushMinScale = s.BushMaxScale = s.StuffMinScale = s.StuffMaxScale = 1f;
        s.TreeGroundIntersectionMin = s.TreeGroundIntersectionMax = 1f;
        // Zero lean keeps trees, grass and the other kinds exactly upright, unless a kind follows
        // the ground normal, as rocks do.
        s.TreeRotZVarianceInDeg = s.RockRotZVarianceInDeg = s.GrassRotZVarianceInDeg = s.BushRotZVarianceInDeg = s.StuffRotZVarianceInDeg = 0f;
        s.TreeDistance = 2f;
        generator.Settings = s;
        // Seeding after the setup gives each test the same random sequence for placement.
        UnityEngine.Random.InitState(1);
        return generator;
    }

    private static List<Transform> Items(Transform root) => root.Cast<Transform>().ToList();

    /// <summary>
    /// A grass patch counts as shown only when every one of its blades is enabled.
    /// </summary>
    private static int Shown(Transform root) => Items(root).Count(t => t.GetComponentsInChildren<MeshRenderer>().All(r => r.enabled));

    [Fact]
    public void EveryKindLandsOnTheGroundInItsBandAndSideAndARerunReplacesIt()
    {
        // A plane rising 0.3 m per metre along x: gentle enough for every kind.
        var generator = Terrain(x => 0.3f * x);
        // The surface y = 0.3x has the normal (-0.3, 1, 0) normalized, and each rock's up must
        // match it.
        var slopeNormal = new Vector3(-0.3f, 1f, 0f).normalized;
        generator.RockEndGenX = 50f;
        generator.GrassStartGenX = 50f;
        generator.BushStartGenX = 20f;
        generator.BushEndGenX = 60f;
        generator.StuffStartGenX = 60f;
        // One multicast delegate runs the five generators in the same order for both runs.
        Action generate = generator.GenerateTrees;
        generate += generator.GenerateRocks;
        generate += generator.GenerateGrass;
        generate += generator.GenerateBushes;
        generate += generator.GenerateStuff;
        generate();

        // Trees: back side only, sunk by 1 m times their scale, upright, with the quality level's material.
        Assert.Equal(40, generator.Trees.childCount);
        Assert.All(Items(generator.Trees), t =>
        {
            Assert.InRange(t.position.z, 4f, 14f);
            Assert.Equal(0.3f * t.position.x - 1f, t.position.y, 3);
            Assert.Equal(1f, t.up.y, 3);
            Assert.Same(Mid, t.GetComponent<MeshRenderer>().sharedMaterial);
        });
        // Rocks: x=4..50, either side, their up along the ground's normal.
        Assert.Equal(16, generator.Rocks.childCount);
        Assert.All(Items(generator.Rocks), t =>
        {
            // The checked range widens the rocks' stated band of 4 to 50 by 1.2 m on each side.
            Assert.InRange(t.position.x, 2.8f, 51.2f);
            Assert.InRange(Math.Abs(t.position.z), 4f, 14f);
            Assert.Equal(1f, Vector3.Dot(t.up, slopeNormal), 3);
        });
        // Grass: x=50..96 out of the track's middle, upright; blade i takes the material of slot i
        // (the second blade has no slot and keeps its own).
        Assert.NotEmpty(Items(generator.Grass));
        Assert.All(Items(generator.Grass), t =>
        {
            Assert.InRange(t.position.x, 49.9f, 96.1f);
            // The lower bound is 8 * 0.27 = 2.16 m from the centre line.
            Assert.InRange(Math.Abs(t.position.z), 8f * 0.27f, 14f);
            Assert.Equal(1f, t.up.y, 3);
            Assert.Equal(new[] { Mid, Bad }, t.GetComponentsInChildren<MeshRenderer>().Select(r => r.sharedMaterial));
        });
        Assert.Equal(6, generator.Bushes.childCount);
        Assert.All(Items(generator.Bushes), t => Assert.InRange(t.position.x, 17.2f, 62.8f));
        Assert.Equal(6, generator.Stuff.childCount);
        Assert.All(Items(generator.Stuff), t => Assert.InRange(t.position.x, 57.2f, 98.8f));

        // The old items are gathered first. After the rerun, Unity's overloaded == reports
        // destroyed objects as null, so every one of them must have been destroyed.
        var before = new[] { generator.Trees, generator.Rocks, generator.Grass, generator.Bushes, generator.Stuff }.SelectMany(Items).ToList();
        generate();
        Assert.All(before, t => Assert.True(t == null));
        Assert.Equal((40, 16, 6, 6), (generator.Trees.childCount, generator.Rocks.childCount, generator.Bushes.childCount, generator.Stuff.childCount));
    }

    [Fact]
    public void BandsAreHeldInsideTheMarginAndDestroyClearsOnlyItsBand()
    {
        var generator = Terrain(x => 0f);
        // 50..100% of the terrain held inside the 10 m margin: x=50..90, a tree every 2 m.
        generator.TreeStartGenX = 50f;
        generator.GenerateTrees();
        // Trees every 2 m from x = 50 to 90 give 20.
        Assert.Equal(20, generator.Trees.childCount);

        generator.TreeStartGenX = 0f;
        generator.TreeEndGenX = 30f;
        generator.GenerateTrees();
        // Generating the 0 to 30 band adds 10 trees and keeps the 20 from the other band, so
        // GenerateTrees only replaces trees in its own band.
        Assert.Equal(30, generator.Trees.childCount);
        Assert.Equal(10, Items(generator.Trees).Count(t => t.position.x < 31f));

        generator.DestroyTrees();
        // DestroyTrees clears the current 0 to 30 band and leaves the 20 trees between 50 and 90.
        Assert.Equal(20, generator.Trees.childCount);
        Assert.All(Items(generator.Trees), t => Assert.InRange(t.position.x, 49.2f, 90.8f));

        generator.DestroyFoliage();
        // DestroyFoliage removes the whole root object, not just its children.
        Assert.Null(generator.transform.Find(FoliageGenerator.RootObjectName));
    }

    [Fact]
    public void HitNormalUnderAnUnevenScaleIsTheWorldSurfacesNormal()
    {
        // A 0.5 slope stretched to 1.5 by the object's scale.
        var generator = Terrain(x => 0.5f * x);
        // A y scale of 3 turns the mesh's 0.5 slope into a 1.5 slope in the world.
        generator.MeshFilter.transform.localScale = new Vector3(1f, 3f, 1f);
        // A positive return marks a hit. The ray starts well above the terrain and points straight
        // down.
        Assert.True(generator.IntersectRayMesh(new Ray(new Vector3(52f, 300f, 1f), Vector3.down), generator.MeshFilter, out var hit) > 0);
        var expected = new Vector3(-1.5f, 1f, 0f).normalized;
        Assert.Equal(expected.x, hit.normal.x, 3);
        Assert.Equal(expected.y, hit.normal.y, 3);
        Assert.Equal(0f, hit.normal.z, 3);
    }

    [Fact]
    public void PlacementSkipsSlopesAtTheLimitAndPointsInColourVolumes()
    {
        // Flat up to x=45, then rising 3 m per metre: 1 - cos(71.6°) = 0.68 is over the trees' 0.6.
        var generator = Terrain(x => Math.Max(0f, 3f * (x - 45f)));
        var filter = generator.MeshFilter;
        // x = 120 lies past the terrain's 100 m edge, so nothing is hit and the result is 0.
        Assert.Equal(0, generator.IntersectRayMesh(new Ray(new Vector3(120f, 300f, 0f), Vector3.down), filter, out _));
        Assert.True(generator.IntersectRayMesh(new Ray(new Vector3(52f, 300f, 1f), Vector3.down), filter, out var hit) > 0);
        // At x = 52 the height is 3 * (52 - 45) = 21, so the hit lies 300 - 21 = 279 below the
        // ray's start.
        Assert.Equal(21f, hit.point.y, 3);
        Assert.Equal(279f, hit.distance, 3);
        Assert.Equal(168, hit.triangleIndex);

        generator.GenerateTrees();
        // Only the flat part gets trees. A limit of 0.7 then accepts the 0.68 slope, and all 40
        // trees come back.
        Assert.Equal(18, generator.Trees.childCount);
        Assert.All(Items(generator.Trees), t => Assert.True(t.position.x < 45f));
        generator.Settings.TreeSlopeLimit = 0.7f;
        generator.GenerateTrees();
        Assert.Equal(40, generator.Trees.childCount);

        // A volume over x=21..39 keeps its 9 trees out unless the settings let them in.
        var volume = Add<ColorVolume>("Glade");
        volume.Points = new[] { new Vector2(21f, -5f), new Vector2(39f, -5f), new Vector2(39f, 5f), new Vector2(21f, 5f) };
        volume.Depth = 40f;
        // The bounds are recomputed after Points and Depth are set and before the generator runs.
        volume.UpdateBounds();
        generator.GenerateTrees();
        // 40 trees minus the 9 inside the volume leave 31.
        Assert.Equal(31, generator.Trees.childCount);
        Assert.DoesNotContain(Items(generator.Trees), t => t.position.x > 21f && t.position.x < 39f);
        generator.Settings.TreesAvoidColorVolumes = false;
        generator.GenerateTrees();
        Assert.Equal(40, generator.Trees.childCount);
    }

    [Fact]
    public void QualityChangerThinsTheFoliageAndSwapsTheUpdaterMaterials()
    {
        var generator = Terrain(x => 0f);
        generator.GenerateTrees();
        generator.GenerateRocks();
        generator.GenerateGrass();
        // The patch count is read once, because grass is random and the later checks are relative
        // to it.
        int grass = generator.Grass.childCount;
        var sign = Add<MeshRenderer>("Sign");
        var updater = generator.gameObject.AddComponent<QualityMaterialUpdater>();
        updater.QualityMaterial = new QualityMaterial { Bad = Bad, High = High };
        updater.MeshRenderers.Add(sign);
        var changer = generator.GetComponent<QualityChanger>();

        // Very low keeps every 3rd tree, every 2nd rock and every 4th grass patch (whole patches).
        changer.ChangeQualityLevel(0);
        // (grass + 3) / 4 is grass / 4 rounded up, so 10 patches leave 3. Trees give 40 / 3
        // rounded up, which is 14, and rocks give 31 / 2 rounded up, which is 16.
        Assert.Equal((14, 16, (grass + 3) / 4), (Shown(generator.Trees), Shown(generator.Rocks), Shown(generator.Grass)));
        // Thinning hides or shows whole patches, so no patch ever has just one of its two blades
        // enabled.
        Assert.Equal(0, Items(generator.Grass).Count(t => t.GetComponentsInChildren<MeshRenderer>().Count(r => r.enabled) == 1));
        Assert.Same(Bad, sign.sharedMaterial);

        changer.ChangeQualityLevel(1);
        // Level 1 shows every 2nd tree, all 31 rocks and half the grass, rounded up.
        Assert.Equal((20, 31, (grass + 1) / 2), (Shown(generator.Trees), Shown(generator.Rocks), Shown(generator.Grass)));
        // An unknown level leaves the foliage as it is.
        changer.ChangeQualityLevel(7);
        Assert.Equal(20, Shown(generator.Trees));
        changer.ChangeQualityLevel(3);
        Assert.Equal((40, 31, grass), (Shown(generator.Trees), Shown(generator.Rocks), Shown(generator.Grass)));
        // Level 3 uses the High material set directly on the updater.
        Assert.Same(High, sign.sharedMaterial);
    }

    [Fact]
    public void SettingsPickPrefabsAndMaterialsByTheirRatios()
    {
        UnityEngine.Random.InitState(3);
        var settings = ScriptableObject.CreateInstance<FoliageSettings>();
        settings.BushPrefabRatios = new[] { Prefab("Big"), Prefab("Small"), Prefab("Never") };
        // Small keeps the weight Prefab gave it. The checks then expect 3000 of 4000 picks for
        // Big, within 150, and never Never with its weight of 0.
        settings.BushPrefabRatios[0].Ratio = 3f;
        settings.BushPrefabRatios[2].Ratio = 0f;
        var picks = Enumerable.Range(0, 4000).Select(_ => settings.GetRandomPrefabIndex(FoliageType.Bush)).ToList();
        Assert.InRange(picks.Count(i => i == 0), 2850, 3150);
        Assert.DoesNotContain(2, picks);
        Assert.Same(settings.BushPrefabRatios[1], settings.GetPrefab(FoliageType.Bush, 1));

        var green = new QualityMaterial { Mid = Mid };
        var prefab = Prefab("Two-tone");
        // Slot 0 has weights 2 and 1, and slot 1's only entry has weight 0.
        prefab.MaterialRatios = new[] { Slot(0, 2f, green), Slot(0, 1f, new QualityMaterial { High = High }), Slot(1, 0f, green) };
        // A weight of 0 counts as no material for slot 1.
        Assert.Equal((true, false), (prefab.HasMaterialForIndex(0), prefab.HasMaterialForIndex(1)));
        var slots = Enumerable.Range(0, 3000).Select(_ => prefab.GetRandomMaterialRatioIndex(0)).ToList();
        // Weight 2 of 3 gives about 2000 of 3000 picks.
        Assert.InRange(slots.Count(i => i == 0), 1850, 2150);
        // Entry 2 belongs to slot 1, so it never comes back for slot 0.
        Assert.DoesNotContain(2, slots);
        Assert.Contains(prefab.GetRandomMaterial(3), new[] { Mid, High });

        prefab.MaterialRatios = new FoliageSettings.PrefabRatio.MaterialRatio[0];
        // With no entries: false, -1 and a null material.
        Assert.Equal((false, -1, (Material)null), (prefab.HasMaterialForIndex(0), prefab.GetRandomMaterialRatioIndex(0), prefab.GetRandomMaterial(2)));
    }

    [Fact]
    public void QualityMaterialFallsBackBelowThenAboveAndTheUpdaterStartsFromTheSettings()
    {
        var sparse = new QualityMaterial { Low = Mid, Ultra = High };
        // Levels 0 to 3 have no own material except Low. Level 0 falls back upward to Low, and
        // levels 2 and 3 fall back downward to it.
        Assert.Equal(new[] { Mid, Mid, Mid, Mid, High }, Enumerable.Range(0, 5).Select(sparse.GetMaterial));
        var withBad = new QualityMaterial { Bad = Bad, Ultra = High };
        // With Bad present, level 3 falls back downward to Bad rather than upward to Ultra.
        Assert.Equal(new[] { Bad, Bad, High }, new[] { 0, 3, 4 }.Select(withBad.GetMaterial));

        QualitySettings.SetQualityLevel(4);
        var go = new GameObject("Sign");
        // The object stays inactive while QualityMaterial and the renderer are set. On activation
        // the updater reads level 4 from QualitySettings and applies Ultra's material.
        go.SetActive(false);
        var updater = go.AddComponent<QualityMaterialUpdater>();
        updater.QualityMaterial = sparse;
        updater.MeshRenderers.Add(go.AddComponent<MeshRenderer>());
        go.SetActive(true);
        Assert.Equal(4, updater.QualityLevel);
        Assert.Same(High, go.GetComponent<MeshRenderer>().sharedMaterial);
        Assert.Same(High, updater.Material);
    }
}
