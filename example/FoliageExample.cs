// A foliage pass: a rolling terrain gets trees, rocks, grass and bushes, and the quality level thins them.
using System;
using UnityEngine;
using zenvelin.sbr2;

public static class FoliageExample
{
    private static FoliageSettings.PrefabRatio Prefab(string name, QualityMaterial material, int parts)
    {
        // Trees, rocks and bushes carry their renderer; a grass patch is a few blades with one each.
        var prefab = new GameObject(name);
        if (parts == 0)
            prefab.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "default" };
        for (int i = 0; i < parts; i++)
        {
            var blade = new GameObject("Blade");
            blade.transform.SetParent(prefab.transform, false);
            blade.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "default" };
        }
        return new FoliageSettings.PrefabRatio
        {
            Prefab = prefab,
            MaterialRatios = new[] { new FoliageSettings.PrefabRatio.MaterialRatio { MaterialIndex = 0, Material = material } }
        };
    }

    public static void Run()
    {
        // A scene of its own, so the colour volumes of the earlier parts stay out of it.
        EngineHost.ResetScene();
        // Seeds UnityEngine.Random, which Utils.RandomResult and RandomResultForRatios draw from,
        // so choices drawn from it repeat from run to run.
        UnityEngine.Random.InitState(5);

        // 120 m of rolling ground, 40 m deep, a vertex every 4 m.
        const int columns = 31, rows = 11;
        // Vertex (i, j) sits at index i * rows + j, so each x step is a column of 11: x runs 0 to
        // 120 and z runs -20 to 20. Height is 3 * abs(x mod 40 - 20) / 20, so x=0 gives 3, x=20
        // gives 0 and x=40 gives 3 again, a ridge every 40 m.
        var vertices = new Vector3[columns * rows];
        // 30 by 10 quads with two triangles each make 1800 indices.
        var triangles = new int[(columns - 1) * (rows - 1) * 6];
        for (int i = 0; i < columns; i++)
        {
            for (int j = 0; j < rows; j++)
            {
                float x = 4f * i;
                vertices[i * rows + j] = new Vector3(x, 3f * Mathf.Abs((x % 40f) - 20f) / 20f, 4f * j - 20f);
                if (i > 0 && j > 0)
                {
                    // a is the quad's corner at (i-1, j-1), a+1 is the next vertex along z and
                    // a+rows is the next along x. For i=1, j=1, a is 0 and the triangles (0, 1,
                    // 11) and (11, 1, 12) go to slot 0. The last quad (i=30, j=10) writes at 1794.
                    int a = (i - 1) * rows + j - 1;
                    Array.Copy(new[] { a, a + 1, a + rows, a + rows, a + 1, a + rows + 1 }, 0, triangles, ((i - 1) * (rows - 1) + j - 1) * 6, 6);
                }
            }
        }
        var mesh = new Mesh { vertices = vertices, triangles = triangles };
        mesh.RecalculateNormals();

        var generator = new GameObject("Terrain").AddComponent<FoliageGenerator>();
        generator.TerrainGenerator.TrackWidth = 6f;
        generator.TerrainGenerator.FrontBulgeWidth = 14f;
        generator.TerrainGenerator.BackBulgeWidth = 14f;
        var terrain = new GameObject("Combined Terrain");
        terrain.transform.SetParent(generator.transform, false);
        terrain.AddComponent<MeshFilter>().sharedMesh = mesh;
        terrain.AddComponent<MeshRenderer>();

        var leaves = new QualityMaterial { Bad = new Material { name = "leaves flat" }, High = new Material { name = "leaves shaded" } };
        var stone = new QualityMaterial { Mid = new Material { name = "stone" } };
        var settings = ScriptableObject.CreateInstance<FoliageSettings>();
        settings.TreePrefabRatios = new[] { Prefab("Pine", leaves, 0) };
        settings.RockPrefabRatios = new[] { Prefab("Boulder", stone, 0) };
        // With 3 parts the tuft gets three Blade children, each with its own renderer, and no
        // renderer on its root. The tree, rock and bush prefabs are built with parts 0 and carry
        // theirs on the root.
        settings.GrassPrefabRatios = new[] { Prefab("Tuft", leaves, 3) };
        settings.BushPrefabRatios = new[] { Prefab("Shrub", leaves, 0) };
        settings.StuffPrefabRatios = new FoliageSettings.PrefabRatio[0];
        settings.GrassDensityFront = 0.4f;
        settings.GrassDensityBack = 0.3f;
        generator.Settings = settings;

        // A glade without trees, rocks, grass or bushes around x=60.
        var glade = new GameObject("Glade").AddComponent<ColorVolume>();
        glade.transform.position = new Vector3(60f, 0f, 0f);
        glade.Points = new[] { new Vector2(-8f, -10f), new Vector2(8f, -10f), new Vector2(8f, 10f), new Vector2(-8f, 10f) };
        glade.Depth = 60f;
        // The polygon is offset by the position and covers x=52 to 68. UpdateBounds comes after
        // Points and position are set, in the same order as the volumes of the colour example.
        glade.UpdateBounds();

        generator.GenerateTrees();
        generator.GenerateRocks();
        generator.GenerateGrass();
        generator.GenerateBushes();
        generator.GenerateStuff();
        // GetChild(0) needs at least one tree under Trees.
        Console.WriteLine($"Foliage: {generator.Trees.childCount} trees, {generator.Rocks.childCount} rocks, {generator.Grass.childCount} grass patches, {generator.Bushes.childCount} bushes; " +
            $"first tree at x={generator.Trees.GetChild(0).position.x:F1} with {generator.Trees.GetChild(0).GetComponent<MeshRenderer>().sharedMaterial.name}");

        // This example never adds a QualityChanger; GetComponent finds the one on the generator's
        // object and gives null if there is none.
        var quality = generator.GetComponent<QualityChanger>();
        foreach (int level in new[] { 0, 1, 3 })
        {
            quality.ChangeQualityLevel(level);
            Console.WriteLine($"Quality {level}: {Visible(generator.Trees)} trees and {Visible(generator.Rocks)} rocks shown");
        }
        generator.DestroyFoliage();
        // Find runs in the same frame as DestroyFoliage, so "no foliage" shows the root was
        // removed at once, not by a Destroy that waits for the end of the frame.
        Console.WriteLine($"After DestroyFoliage: {(generator.transform.Find(FoliageGenerator.RootObjectName) == null ? "no foliage" : "foliage left")}");
    }

    /// <summary>
    /// Counts direct children with an enabled MeshRenderer on the child itself. That is why it is
    /// used only for trees and rocks, whose prefabs carry the renderer on their root.
    /// </summary>
    private static int Visible(Transform root)
    {
        int shown = 0;
        foreach (Transform item in root)
            shown += item.GetComponent<MeshRenderer>().enabled ? 1 : 0;
        return shown;
    }
}
