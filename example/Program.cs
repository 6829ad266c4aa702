// The host's part: builds a small level in the Unity stand-in, runs frames and prints what the scripts did.
using System;
using TMPro;
using UnityEngine;
using zenvelin.sbr2;

public static class Program
{
    public static void Main()
    {
        // The player's bike.
        var bike = new GameObject("Bike").AddComponent<BikeDefaultSprites>();
        bike.Body = new GameObject("Body").AddComponent<SpriteRenderer>();
        bike.FrontWheel = new GameObject("FrontWheel").AddComponent<SpriteRenderer>();
        bike.BackWheel = new GameObject("BackWheel").AddComponent<SpriteRenderer>();
        bike.BodySprites = new[] { new Sprite { name = "body 1" }, new Sprite { name = "body 2" } };
        bike.FrontWheelNormalSprites = new[] { new Sprite { name = "front 1" }, new Sprite { name = "front 2" } };
        bike.FrontWheelPoppedSprites = new[] { new Sprite { name = "front popped 1" }, new Sprite { name = "front popped 2" } };
        bike.BackWheelNormalSprites = new[] { new Sprite { name = "back 1" }, new Sprite { name = "back 2" } };
        bike.BackWheelPoppedSprites = new[] { new Sprite { name = "back popped 1" }, new Sprite { name = "back popped 2" } };
        // The sprite calls go through the IBikeSprites interface. PoppedFront comes after
        // BikeNr(2), and the printed names show which sprites each part ends with.
        IBikeSprites sprites = bike;
        sprites.BikeNr(2);
        sprites.PoppedFront();
        Console.WriteLine($"Bike 2 with a popped front wheel: {bike.Body.sprite.name}, {bike.FrontWheel.sprite.name}, {bike.BackWheel.sprite.name}");

        // A camera target that follows the bike, a rotating platform on the game clock and an FPS readout.
        var cameraTarget = new GameObject("CameraTarget").AddComponent<MatchPosition>();
        // The printed camera target x can be compared with bike x to see how closely MatchPosition
        // follows.
        cameraTarget.transformToMatch = bike.transform;
        var clock = new GameObject("GameTime").AddComponent<GameTimeReference>();
        var platform = new GameObject("Platform").AddComponent<RotateInLevel>();
        platform.GameTimescale = clock;
        var fps = new GameObject("Fps").AddComponent<FpsCounter>();
        // The FPS readout's text is printed each second as the last field of the line.
        fps.Target = fps.gameObject.AddComponent<TextMeshProUGUI>();
        var debugOnly = new GameObject("DebugOnly");
        debugOnly.AddComponent<DestroyIfNotDebug>();

        for (int second = 1; second <= 3; second++)
        {
            for (int frame = 0; frame < 60; frame++)
            {
                // 1/6 m per 1/60 s frame is 10 m per second, so bike x reads 10, 20 and 30 at the
                // three prints.
                bike.transform.position += new Vector3(10f / 60f, 0f, 0f);
                EngineHost.RunFrame(1f / 60f);
            }
            Console.WriteLine($"t={second}s: bike x={bike.transform.position.x:F1}, camera target x={cameraTarget.transform.position.x:F1}, " +
                $"platform angle={platform.transform.localEulerAngles.z:F0}, {fps.Target.text}");
        }
        // Unity's overloaded == reports a destroyed object as null, so this reads "destroyed" once
        // DestroyIfNotDebug has removed the object.
        Console.WriteLine($"Debug-only object after the first frame: {(debugOnly == null ? "destroyed" : "kept")}");
        // The other examples share this host and run in turn. FoliageExample runs last and resets
        // the scene first, so it starts without the objects these earlier runs left.
        ServerExample.Run();
        ColorVolumesExample.Run();
        EconomyExample.Run();
        LevelObjectsExample.Run();
        MenuExample.Run();
        FoliageExample.Run();
    }
}
