/*
 * Checks ColorVolume polygons and how they bake into mesh vertex colours, by building scenes in
 * code and asserting the colours that come out. Volumes are made through the Volume helpers, which
 * set points and colour before calling UpdateBounds. Ground meshes come from Ground, which adds
 * the MeshRenderer that a bake looks for. Colours are compared through their printed text, so the
 * arithmetic below holds up to that precision. The dynamic volume, point light and receiver work
 * per frame, so those tests advance the scene with EngineHost.RunFrame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using zenvelin.sbr2;

public class ColorVolumeTests : SceneTest
{
    /// <summary>
    /// Black is passed as the colour below in GetColorAt, so a curved result reads directly as the
    /// curve factor in the red channel.
    /// </summary>
    private static readonly Color Red = new Color(1f, 0f, 0f), Green = new Color(0f, 1f, 0f), Blue = new Color(0f, 0f, 1f), Black = new Color(0f, 0f, 0f);

    /// <summary>
    /// Axis-aligned square centred on the origin with sides of 2 * half, corners listed
    /// counter-clockwise from the bottom left.
    /// </summary>
    private static Vector2[] Square(float half) =>
        new[] { new Vector2(-half, -half), new Vector2(half, -half), new Vector2(half, half), new Vector2(-half, half) };

    /// <summary>
    /// Square turned 45° with its corners on the axes at distance radius; a point (x, y) lies
    /// inside when |x| + |y| &lt;= radius.
    /// </summary>
    private static Vector2[] Diamond(float radius) =>
        new[] { new Vector2(radius, 0f), new Vector2(0f, radius), new Vector2(-radius, 0f), new Vector2(0f, -radius) };

    private static T Volume<T>(string name, Vector3 position, Color color, params Vector2[] points) where T : ColorVolume
    {
        var go = new GameObject(name);
        go.transform.position = position;
        var volume = go.AddComponent<T>();
        volume.Points = points;
        volume.Color = color;
        // Runs last, once position and points are set: the first test shows ContainsPoint only
        // sees what the latest UpdateBounds saw.
        volume.UpdateBounds();
        return volume;
    }

    private static ColorVolume Volume(string name, Color color, params Vector2[] points) =>
        Volume<ColorVolume>(name, Vector3.zero, color, points);

    /// <summary>
    /// The MeshRenderer matters, because the bake test shows that a MeshFilter without one is left
    /// uncoloured; meshes made here start with no colours.
    /// </summary>
    private static MeshFilter Ground(string name, params Vector3[] vertices)
    {
        var mesh = new Mesh { vertices = vertices };
        mesh.RecalculateBounds();
        var filter = Add<MeshFilter>(name);
        filter.sharedMesh = mesh;
        filter.gameObject.AddComponent<MeshRenderer>();
        return filter;
    }

    /// <summary>
    /// Compares printed text, so a computed value such as 0.7 from a curve matches the literal
    /// despite float rounding below the printed precision.
    /// </summary>
    private static void Same(Color expected, Color actual) => Assert.Equal(expected.ToString(), actual.ToString());

    /// <summary>
    /// Joining whole arrays checks count and order too; an uncoloured mesh joins to an empty
    /// string.
    /// </summary>
    private static void SameColors(MeshFilter filter, params Color[] expected) =>
        Assert.Equal(string.Join(" ", expected), string.Join(" ", filter.sharedMesh.colors));

    [Fact]
    public void VolumeContainsPointsOfItsPolygonWithinItsDepthAfterMovesAndScaling()
    {
        // Right triangle with legs of 2 along the axes; the depth of 20 is centred on the volume's
        // z of 0, so z 9 is inside and z 11 is not.
        var volume = Volume("Triangle", Red, new Vector2(0f, 0f), new Vector2(2f, 0f), new Vector2(0f, 2f));
        Assert.True(volume.ContainsPoint(new Vector3(0.5f, 0.5f, 9f)));
        // Inside the box around the triangle but past its slanted edge; then beyond the depth of 20.
        Assert.False(volume.ContainsPoint(new Vector3(1.5f, 1.5f, 0f)));
        Assert.False(volume.ContainsPoint(new Vector3(0.5f, 0.5f, 11f)));

        volume.transform.position = new Vector3(10f, 0f, 0f);
        // Moved by 10 but bounds not yet updated, so a point in the moved triangle still tests
        // outside.
        Assert.False(volume.ContainsPoint(new Vector3(10.5f, 0.5f, 0f)));
        volume.UpdateBounds();
        Assert.True(volume.ContainsPoint(new Vector3(10.5f, 0.5f, 0f)));

        // The expectations fit a factor of 1 + amount with a floor of 0.1. ScaleBy(1) doubles the
        // legs to 4, which puts (3, 0.5) from the moved origin inside, since 3 + 0.5 < 4.
        // ScaleBy(-5) gives 1 - 5 = -4, raised to 0.1, so (4, 0) becomes (0.4, 0).
        volume.ScaleBy(1f);
        volume.UpdateBounds();
        Assert.True(volume.ContainsPoint(new Vector3(13f, 0.5f, 0f)));
        // The factor never drops below 0.1.
        volume.ScaleBy(-5f);
        // Uses Vector2's tolerant == because 4 * 0.1 in floats need not equal 0.4 exactly; Points
        // changes at once, with no UpdateBounds.
        Assert.True(new Vector2(0.4f, 0f) == volume.Points[1]);
    }

    [Fact]
    public void VolumeColourIsFlatOrBlendedAlongItsCurveAsCylinderOrSphere()
    {
        // (3, 0) lies inside the diamond since 3 + 0 <= 10; without UseCurve the flat colour comes
        // back whatever the distance.
        var volume = Volume("Glow", Red, Diamond(10f));
        var point = new Vector3(3f, 0f, 4f);
        Same(Red, volume.GetColorAt(point, Black));

        volume.UseCurve = true;
        // 0.7 fits 1 - 3/10, the distance in x and y over radius 10; with CurveSphereShape, 0.5
        // fits 1 - 5/10, since √(3² + 4²) = 5 counts z too.
        Same(new Color(0.7f, 0f, 0f), volume.GetColorAt(point, Black));
        volume.CurveSphereShape = true;
        Same(new Color(0.5f, 0f, 0f), volume.GetColorAt(point, Black));
    }

    [Fact]
    public void BakeTintsVerticesInsideByPriorityKeepsAlphaAndSkipsIgnoredMeshes()
    {
        var ground = Ground("Ground", new Vector3(0f, 0f, 0f), new Vector3(2f, 0f, 0f), new Vector3(5f, 0f, 0f));
        var halfGreen = new Color(0f, 1f, 0f, 0.5f);
        ground.sharedMesh.colors = new[] { halfGreen, halfGreen, halfGreen };
        // Ignored and Unrendered both sit at the origin inside both volumes, so only
        // ColorVolumeIgnore and the missing MeshRenderer keep them uncoloured; Far at x 50 lies
        // outside both.
        var ignored = Ground("Ignored", Vector3.zero);
        ignored.gameObject.AddComponent<ColorVolumeIgnore>();
        var far = Ground("Far", new Vector3(50f, 0f, 0f));
        far.sharedMesh.colors = new[] { Green };
        var unrendered = Add<MeshFilter>("Unrendered");
        unrendered.sharedMesh = new Mesh { vertices = new[] { Vector3.zero } };
        var wide = Volume("Wide", Red, Square(3f));
        var small = Volume("Small", Blue, Square(1f));
        small.Priority = 1;

        // Called on one volume, yet Small's blue shows, so this bake covers every volume in the
        // scene. Vertex 0 is in both squares, and Small's priority 1 wins. Vertex 2 is only inside
        // Wide's ±3. Vertex 5 is outside both and becomes white. Every vertex keeps its 0.5 alpha.
        wide.Bake(rebuildCache: true);
        SameColors(ground, new Color(0f, 0f, 1f, 0.5f), new Color(1f, 0f, 0f, 0.5f), new Color(1f, 1f, 1f, 0.5f));
        Assert.Empty(ignored.sharedMesh.colors);
        Assert.Empty(unrendered.sharedMesh.colors);
        // Far keeps its green because no volume reaches it and resetting meshes outside was not
        // requested.
        SameColors(far, Green);

        // With resetColorsOnMeshesOutside, a mesh wholly outside every volume loses its colours
        // instead.
        ColorVolumeBaker.Bake(includeInactive: false, rebuildCache: false, resetColorsOnMeshesOutside: true);
        Assert.Empty(far.sharedMesh.colors);
    }

    [Fact]
    public void BakeRebuildsItsCacheWhenAMeshFilterIsDestroyed()
    {
        Volume("Volume", Red, Square(1f));
        var first = Ground("First", Vector3.zero);
        ColorVolumeBaker.Bake(includeInactive: false, rebuildCache: true);
        var late = Ground("Late", Vector3.zero);

        // Nothing was destroyed and no rebuild was asked for, so the cached list from before Late
        // existed is reused and Late stays uncoloured.
        ColorVolumeBaker.Bake(includeInactive: false);
        Assert.Empty(late.sharedMesh.colors);

        // Destroying a cached MeshFilter makes the next bake rebuild its list even without
        // rebuildCache, so Late, at the origin inside Square(1), turns red.
        Object.DestroyImmediate(first.gameObject);
        ColorVolumeBaker.Bake(includeInactive: false);
        SameColors(late, Red);
    }

    [Fact]
    public void BlendingLetsTheHighestPriorityWinAndCurvesTintTheColourBelow()
    {
        // (5, 0, 0) lies inside every Square(10) and, at |5| + |0| = 5, half way to the edge of
        // Diamond(10).
        var point = new Vector3(5f, 0f, 0f);
        var low = Volume("Low", Blue, Square(10f));
        var high = Volume("High", Red, Square(10f));
        high.Priority = 1;
        var green = Volume("Green", Green, Square(10f));
        green.Priority = 1;
        // Only the listed volumes count: Green already exists but Blend(low, high) still gives
        // red.
        Color Blend(params ColorVolume[] volumes) => ColorVolumeBaker.BlendVolumes(new List<ColorVolume>(volumes), point);

        Same(Red, Blend(low, high));
        // Of equal priorities the last in the list wins, unless ColorBlendPriority decides.
        Same(Green, Blend(low, high, green));
        Same(Red, Blend(low, green, high));
        // ColorBlendPriority breaks a tie in Priority before list order does.
        green.ColorBlendPriority = 1;
        Same(Green, Blend(low, green, high));

        // A curved dominant volume (factor 0.5 here) blends over the lower volume, else over DefaultColor.
        var glow = Volume("Glow", Red, Diamond(10f));
        glow.Priority = 1;
        glow.UseCurve = true;
        // Factor 0.5 over blue gives 0.5 * (1, 0, 0) + 0.5 * (0, 0, 1) = (0.5, 0, 0.5); alone, (1,
        // 0.5, 0.5) is half red plus half white, so DefaultColor is white here.
        Same(new Color(0.5f, 0f, 0.5f), Blend(low, glow));
        Same(new Color(1f, 0.5f, 0.5f), Blend(glow));
        // Without a position the curve is not read.
        Same(Red, ColorVolumeBaker.BlendVolumes(new List<ColorVolume> { low, glow }));
    }

    [Fact]
    public void DynamicVolumeRetintsAsItMovesAndRestoresWhenDisabled()
    {
        // One vertex lies under the volume's start and one at x 5, where the volume is moved next.
        var ground = Ground("Ground", new Vector3(0f, 0f, 0f), new Vector3(5f, 0f, 0f));
        var volume = Volume<ColorVolumeDynamic>("Dynamic", Vector3.zero, Red, Square(1f));
        EngineHost.RunFrame();
        // The uncovered vertex reads white though the mesh had no colours before, so the whole
        // colour array gets filled.
        SameColors(ground, Red, Color.white);

        volume.transform.position = new Vector3(5f, 0f, 0f);
        EngineHost.RunFrame();
        SameColors(ground, Color.white, Red);

        volume.enabled = false;
        // Disabling puts back the colours from before the tint at once, without waiting for a
        // frame.
        SameColors(ground, Color.white, Color.white);

        // The restored colours are forgotten: a later bake keeps what was painted since.
        var painted = ground.sharedMesh.colors;
        // In Unity, Mesh.colors returns a copy, so the change reaches the mesh only through the
        // assignment below.
        painted[1] = Blue;
        ground.sharedMesh.colors = painted;
        volume.enabled = true;
        volume.transform.position = Vector3.zero;
        EngineHost.RunFrame();
        // Vertex 1, painted blue while the volume was disabled, stays blue because the volume now
        // covers only vertex 0.
        SameColors(ground, Red, Blue);

        // Moved clear of the ground, it puts back what it tinted.
        volume.transform.position = new Vector3(20f, 0f, 0f);
        EngineHost.RunFrame();
        // Vertex 0 returns to white, its colour before this tint, not to an earlier red.
        SameColors(ground, Color.white, Blue);
    }

    [Fact]
    public void PointLightKeepsItsVolumeBoundsCurrentEachFrame()
    {
        // Adding the light also provides the ColorVolume read below; the test never calls
        // UpdateBounds, so the bounds come from the light's own per-frame work.
        var light = Add<ColorVolumePointLight>("Light");
        var volume = light.GetComponent<ColorVolume>();
        volume.Points = Square(1f);
        light.transform.position = new Vector3(4f, 2f, 3f);
        EngineHost.RunFrame();
        // Centre is the light's position; the 2 by 2 is Square(1) and the 20 is the volume depth
        // along z.
        Assert.Equal(new Bounds(new Vector3(4f, 2f, 3f), new Vector3(2f, 2f, 20f)), volume.Bounds);

        light.transform.position = new Vector3(7f, 1f, 3f);
        EngineHost.RunFrame();
        Assert.Equal(new Vector3(7f, 1f, 3f), volume.Bounds.center);
    }

    [Fact]
    public void ReceiverMovesTowardTheVolumeColourEveryNthFrame()
    {
        // Both squares cover the receiver at the origin. The expected colours keep blue equal to
        // green, showing that the volume flagged IgnoredByReceivers adds nothing.
        Volume("Red", Red, Square(1f));
        Volume("Ignored", Blue, Square(1f)).IgnoredByReceivers = true;
        var receiver = Add<ColorVolumeReceiver>("Receiver");
        receiver.ColorVolumeTintStrength = 0.5f;
        var calls = new List<(Color newColor, float progress, bool inVolume)>();
        receiver.OnColorChanged = (oldColor, newColor, progress, inVolume) => calls.Add((newColor, progress, inVolume));

        // Half way toward white tinted half red, then nothing on the second frame.
        EngineHost.RunFrame(0.025f);
        // The target is white moved toward red by tint strength 0.5, giving (1, 0.5, 0.5); after
        // the first frame the colour is half way there, at (1, 0.75, 0.75).
        Same(new Color(1f, 0.75f, 0.75f), receiver.Color);
        EngineHost.RunFrame(0.025f);
        // The second frame adds no call, so the receiver works only every second frame here; the
        // third frame finishes with progress 1.
        Assert.Equal(2, calls.Count);
        EngineHost.RunFrame(0.025f);
        Same(new Color(1f, 0.5f, 0.5f), receiver.Color);
        Assert.Equal((1f, true), (calls[2].progress, calls[2].inVolume));

        // Outside every volume it snaps to DefaultColor when not animated.
        receiver.AnimateColorChange = false;
        receiver.transform.position = new Vector3(5f, 0f, 0f);
        // Two frames, so that one of them is a working frame; the snap adds a single call with
        // newColor white and inVolume false.
        EngineHost.RunFrames(2, 0.025f);
        Same(Color.white, receiver.Color);
        Assert.Equal(4, calls.Count);
        Same(Color.white, calls[3].newColor);
        Assert.False(calls[3].inVolume);
    }
}
