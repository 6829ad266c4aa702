// The colour volumes: a strip of ground baked under two overlapping volumes, and a rider whose colour follows them.
using System;
using UnityEngine;
using zenvelin.sbr2;

public static class ColorVolumesExample
{
    private static ColorVolume Volume(string name, float x, float halfWidth, Color color, int priority)
    {
        var volume = new GameObject(name).AddComponent<ColorVolume>();
        volume.transform.position = new Vector3(x, 0f, 0f);
        volume.Points = new[] { new Vector2(-halfWidth, -3f), new Vector2(halfWidth, -3f), new Vector2(halfWidth, 3f), new Vector2(-halfWidth, 3f) };
        volume.Color = color;
        volume.Priority = priority;
        volume.UpdateBounds();
        return volume;
    }

    public static void Run()
    {
        // Ground from x=0 to x=20: a top and a bottom vertex every 2 m, two triangles between each pair.
        var vertices = new Vector3[22];
        var triangles = new int[60];
        for (int i = 0; i <= 10; i++)
        {
            vertices[2 * i] = new Vector3(2f * i, 0f, 0f);
            vertices[2 * i + 1] = new Vector3(2f * i, -1f, 0f);
        }
        for (int i = 0; i < 10; i++)
        {
            Array.Copy(new[] { 2 * i, 2 * i + 2, 2 * i + 1, 2 * i + 1, 2 * i + 2, 2 * i + 3 }, 0, triangles, 6 * i, 6);
        }
        var ground = new GameObject("Ground");
        ground.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = vertices, triangles = triangles };
        ground.AddComponent<MeshRenderer>();

        // A warm dusk from x=-1 to 11 and a cold cave from x=9 to 15 that takes priority where they overlap.
        Volume("Dusk", 5f, 6f, new Color(1f, 0.5f, 0.2f), 0);
        Volume("Cave", 12f, 3f, new Color(0.2f, 0.2f, 0.4f), 1);
        ColorVolumeBaker.Bake(includeInactive: false, rebuildCache: true);
        var colors = ground.GetComponent<MeshFilter>().sharedMesh.colors;
        foreach (int x in new[] { 4, 10, 14, 18 })
        {
            var c = colors[x];
            Console.WriteLine($"Ground at x={x,2}: RGB({c.r:F2}, {c.g:F2}, {c.b:F2})");
        }

        // A rider crossing the level, its colour sampled every 2nd frame and animated over 0.1 s.
        var rider = new GameObject("Rider").AddComponent<ColorVolumeReceiver>();
        int changes = 0;
        rider.OnColorChanged = (oldColor, newColor, progress, isInAnyVolume) => changes++;
        for (int x = 0; x <= 20; x += 4)
        {
            rider.transform.position = new Vector3(x, 1f, 0f);
            EngineHost.RunFrames(10, 0.02f);
            var c = rider.Color;
            Console.WriteLine($"Rider at x={x,2}: RGB({c.r:F2}, {c.g:F2}, {c.b:F2}) after {changes} colour changes");
        }
    }
}
