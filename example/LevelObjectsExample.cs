// The host's part for the level objects: a slow-motion area, a pickup and a reset.
using System;
using UnityEngine;
using zenvelin.sbr2;

public static class LevelObjectsExample
{
    private static void Square(GameObject go, float half, bool isTrigger)
    {
        var collider = go.AddComponent<PolygonCollider2D>();
        collider.points = new[] { new Vector2(-half, -half), new Vector2(half, -half), new Vector2(half, half), new Vector2(-half, half) };
        collider.isTrigger = isTrigger;
    }

    public static void Run()
    {
        // The rider, a body, carries the game clock; a rotating platform runs on it.
        var rider = new GameObject("Rider") { layer = 8 }.AddComponent<GameTimeReference>();
        // The rider is a solid 1 by 1 square on layer 8, the one layer in triggerLayers (1 << 8 =
        // 256), so Utils.IsObjectInLayerMask matches it: 256 & (1 << 8) is non-zero.
        Square(rider.gameObject, 0.5f, false);
        // Unity sends 2D trigger messages only when one of the pair has a Rigidbody2D. The trigger
        // squares have none, so the rider's body is what makes them fire.
        rider.gameObject.AddComponent<Rigidbody2D>();
        var platform = new GameObject("Platform").AddComponent<RotateInLevel>();
        platform.GameTimescale = rider;

        // A slow-motion area from x=4 to x=8.
        var area = new GameObject("SlowMotionArea").AddComponent<TriggerAreaInLevel>();
        area.Key = TriggerAreaInLevel.TriggerKey.SlowMotion;
        area.FloatValue = 0.25f;
        area.triggerLayers = 1 << 8;
        area.receiversInLevel = new GameObject[0];
        area.Trigger2D = new GameObject("Trigger").AddComponent<Trigger2D>();
        area.Trigger2D.transform.SetParent(area.transform);
        // The position is set in world space after parenting, so the 4 by 4 square spans x=4 to 8.
        area.Trigger2D.transform.position = new Vector3(6, 0, 0);
        Square(area.Trigger2D.gameObject, 2f, true);

        // A coin at x=12 that comes back on a reset.
        var coinObject = new GameObject("Coin");
        coinObject.transform.position = new Vector3(12, 0, 0);
        coinObject.AddComponent<RewinderForTransform>();
        var collect = new GameObject("Collect").AddComponent<TriggerInLevel>();
        collect.transform.SetParent(coinObject.transform, false);
        Square(collect.gameObject, 0.5f, true);
        var coin = coinObject.AddComponent<PickupInLevel>();
        coin.ActivateOnReset = ActivateOnResetBehaviour.ForceEnable;

        // Each frame moves the rider 0.1 m, which is 5 m per 50-frame second, so x ends at 5, 10
        // and 15. Its 1 m square overlaps the area while x is between 3.5 and 8.5, and the coin
        // while x is between 11 and 13.
        for (int second = 1; second <= 3; second++)
        {
            for (int frame = 0; frame < 50; frame++)
            {
                rider.transform.position += new Vector3(5f / 50f, 0f, 0f);
                EngineHost.RunFrame(0.02f);
            }
            Console.WriteLine($"t={second}s: rider x={rider.transform.position.x:F1}, time scale={rider.TimeScale}, " +
                $"platform angle={platform.transform.localEulerAngles.z:F0}, coin {(coin.gameObject.activeSelf ? "in the level" : "collected")}");
        }

        // The rider goes back to x=0 before the reset, so it no longer overlaps the coin at x=12
        // when the next frame runs.
        rider.transform.position = Vector3.zero;
        coin.ResetEverything(false);
        EngineHost.RunFrame(0.02f);
        Console.WriteLine($"After the reset: coin {(coin.gameObject.activeSelf ? "back" : "gone")} at x={coin.transform.position.x:F0}");
    }
}
