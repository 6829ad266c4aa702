/*
 * Tests level objects driven by 2D physics and rewind: trigger areas that change time scales or
 * notify receivers, pickups that fly to a magnet and reset to saved states, rigidbody resets,
 * game-over triggers, raw trigger messages, particle starters, collider division into grid
 * segments and sprite-shape meta points. Square builds square polygon colliders, and Player adds a
 * body with a Rigidbody2D on layer 8. Step advances the engine by one 0.02 s frame, so enter and
 * exit callbacks fire between the asserts. Objects are moved directly between steps, and each
 * assert reads the state left by the last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.U2D;
using Xunit;
using zenvelin.sbr2;

public class LevelObjectsTests : SceneTest
{
    /// <summary>
    /// Matches the area's mask 1 &lt;&lt; 8, so only objects on this layer set off trigger areas.
    /// </summary>
    private const int PlayerLayer = 8;

    /// <summary>
    /// The square has side 2 * half and is centred at (x, 0) in the object's local space.
    /// </summary>
    private static PolygonCollider2D Square(GameObject go, bool isTrigger = false, float x = 0f, float half = 1f)
    {
        var collider = go.AddComponent<PolygonCollider2D>();
        collider.points = new[] { new Vector2(x - half, -half), new Vector2(x + half, -half), new Vector2(x + half, half), new Vector2(x - half, half) };
        collider.isTrigger = isTrigger;
        return collider;
    }

    private static void Step() => EngineHost.RunFrame(0.02f);

    /// <summary>Notes what a receiversInLevel object is told.</summary>
    private class AreaLog : MonoBehaviour, ITriggerAreaInLevelReceiver
    {
        /// <summary>
        /// Calls are kept in order, so a test can see any repeated enter or missing exit.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public void TriggerAreaEnter(TriggerAreaInLevel area) => Calls.Add("enter");
        public void TriggerAreaExit(TriggerAreaInLevel area) => Calls.Add("exit");
    }

    private static TriggerAreaInLevel Area(TriggerAreaInLevel.TriggerKey key, params GameObject[] receivers)
    {
        var area = Add<TriggerAreaInLevel>("Area");
        area.Key = key;
        area.FloatValue = 0.5f;
        area.triggerLayers = 1 << PlayerLayer;
        area.receiversInLevel = receivers;
        area.Trigger2D = Add<Trigger2D>("Trigger", area.gameObject);
        // With half = 1, the trigger covers x from 9 to 11. A player at 10.5 (9.5 to 11.5)
        // overlaps it, and a player at 20 does not.
        area.Trigger2D.transform.position = new Vector3(10, 0, 0);
        Square(area.Trigger2D.gameObject, isTrigger: true);
        return area;
    }

    private static GameTimeReference Player(int layer = PlayerLayer)
    {
        var player = Add<GameTimeReference>("Player");
        player.gameObject.layer = layer;
        // The player carries the Rigidbody2D, because trigger messages need a body on one side, as
        // a later test shows.
        player.gameObject.AddComponent<Rigidbody2D>();
        Square(player.gameObject);
        return player;
    }

    [Fact]
    public void TriggerAreaSetsTheTimeScaleOfWhoEntersAndOfItsLevelReceivers()
    {
        var levelClock = Add<GameTimeReference>("LevelClock");
        // The null receiver entry checks that an empty slot is skipped rather than used.
        var area = Area(TriggerAreaInLevel.TriggerKey.SlowMotion, levelClock.gameObject, null);
        var player = Player();
        var otherLayer = Player(layer: 0);
        // This object is on the player layer but has no GameTimeReference to receive a time scale.
        var noReceiver = new GameObject("Rock") { layer = PlayerLayer };
        Square(noReceiver);

        // Objects on other layers, or without a receiver, change nothing.
        otherLayer.transform.position = noReceiver.transform.position = new Vector3(10, 0, 0);
        Step();
        Assert.Equal((1f, 1f), (otherLayer.TimeScale, levelClock.TimeScale));

        player.transform.position = new Vector3(10.5f, 0, 0);
        Step();
        // SlowMotion applies the area's FloatValue of 0.5 both to the player and to the level
        // receiver.
        Assert.Equal((0.5f, 0.5f), (player.TimeScale, levelClock.TimeScale));

        player.transform.position = new Vector3(20, 0, 0);
        Step();
        // Leaving puts both time scales back to 1.
        Assert.Equal((1f, 1f), (player.TimeScale, levelClock.TimeScale));

        area.Key = TriggerAreaInLevel.TriggerKey.Freeze;
        player.transform.position = new Vector3(10, 0, 0);
        Step();
        // Freeze gives 0 regardless of the FloatValue of 0.5.
        Assert.Equal((0f, 0f), (player.TimeScale, levelClock.TimeScale));
    }

    [Fact]
    public void TriggerAreaAnnouncesAReceiverOnceUntilItLeaves()
    {
        var log = Add<AreaLog>("Log");
        Area(TriggerAreaInLevel.TriggerKey.Trigger, log.gameObject);
        var player = Player();
        player.transform.position = new Vector3(10, 0, 0);
        // A second collider on the player starts disabled, so the first step has only one collider
        // inside.
        var second = Square(player.gameObject);
        second.enabled = false;

        Step();
        second.enabled = true;
        Step();
        // Enabling a second collider while the first is already inside announces nothing new.
        Assert.Equal(new[] { "enter" }, log.Calls);

        // Any collider of the player leaving counts as an exit; a second exit reaches nobody.
        second.enabled = false;
        Step();
        player.GetComponent<PolygonCollider2D>().enabled = false;
        Step();
        // The second collider's exit already counted, so disabling the first one adds no further
        // exit.
        Assert.Equal(new[] { "enter", "exit" }, log.Calls);

        player.GetComponent<PolygonCollider2D>().enabled = true;
        Step();
        // After a full exit, coming back in announces again.
        Assert.Equal(new[] { "enter", "exit", "enter" }, log.Calls);
    }

    [Fact]
    public void TriggerAreaRewindRestoresTheDebounceAndTheTriggerObject()
    {
        var log = Add<AreaLog>("Log");
        var area = Area(TriggerAreaInLevel.TriggerKey.Trigger, log.gameObject);
        var player = Player();
        player.transform.position = new Vector3(10, 0, 0);
        Step();
        // The state is recorded while the player is inside.
        var inside = area.RewindGetState();

        player.transform.position = new Vector3(20, 0, 0);
        Step();
        // The trigger object is switched off to check that the rewind turns it back on.
        area.Trigger2D.gameObject.SetActive(false);
        player.transform.position = new Vector3(10, 0, 0);
        area.RewindSetState(inside);
        // The rewind runs before the step, so the player's re-entry finds the area already marked
        // inside and adds no enter.
        Step();

        // Back inside as recorded: the trigger works again and the player is not announced twice.
        Assert.True(area.Trigger2D.gameObject.activeSelf);
        Assert.Equal(new[] { "enter", "exit" }, log.Calls);
        player.transform.position = new Vector3(20, 0, 0);
        Step();
        // Leaving again logs an exit, because the restored state says the player was inside.
        Assert.Equal(new[] { "enter", "exit", "exit" }, log.Calls);
    }

    private static PickupInLevel Pickup(ActivateOnResetBehaviour onReset = ActivateOnResetBehaviour.ForceEnable)
    {
        var go = new GameObject("Pickup");
        // The transform rewinder is what restores the pickup's position and active state on reset.
        go.AddComponent<RewinderForTransform>();
        // The collect trigger is a half-size square, 1 m across.
        Square(Add<TriggerInLevel>("Collect", go).gameObject, isTrigger: true, half: 0.5f);
        Add<MovementOnPathInLevel>("Path", go);
        var pickup = go.AddComponent<PickupInLevel>();
        pickup.ActivateOnReset = onReset;
        return pickup;
    }

    [Fact]
    public void PickupFliesToTheMagnetOverASecond()
    {
        var pickup = Pickup();
        var magnet = new GameObject("Magnet").transform;
        magnet.position = new Vector3(10, 0, 0);

        pickup.Magnetize(magnet);
        // Two 0.25 s frames cover half of the one-second flight from 0 to 10, so x = 5.
        EngineHost.RunFrames(2, 0.25f);
        Assert.Equal(5f, pickup.transform.position.x, 3);
        // The path child is switched off while the pickup is magnetized.
        Assert.False(pickup.transform.Find("Path").gameObject.activeSelf);

        pickup.SetPaused(true);
        EngineHost.RunFrame(0.25f);
        Assert.Equal(5f, pickup.transform.position.x, 3);

        // A second magnet neither restarts the flight nor changes its target.
        pickup.SetPaused(false);
        pickup.Magnetize(new GameObject("Other").transform);
        // 0.75 s more brings the total flight to 1.25 s. That is past one second, so the pickup
        // ends exactly at the first magnet and not at Other.
        EngineHost.RunFrames(3, 0.25f);
        Assert.Equal(new Vector3(10, 0, 0), pickup.transform.position);
    }

    [Fact]
    public void PickupIsCollectedAndResetsToItsAwakeOrCheckpointState()
    {
        var pickup = Pickup(ActivateOnResetBehaviour.RetainCurrentState);
        var player = Player();
        player.transform.position = new Vector3(20, 0, 0);

        pickup.transform.position = new Vector3(3, 0, 0);
        // The checkpoint is recorded at x = 3, before the pickup is moved onto the player at x =
        // 20.
        pickup.OnCheckpointReached();
        pickup.transform.position = new Vector3(20, 0, 0);
        Step();
        Assert.False(pickup.gameObject.activeSelf);

        // The rewinder restores the Awake state (active, at 0), then RetainCurrentState puts back inactive.
        pickup.ResetEverything(false);
        Assert.Equal((false, 0f), (pickup.gameObject.activeSelf, pickup.transform.position.x));

        pickup.ActivateOnReset = ActivateOnResetBehaviour.ForceEnable;
        pickup.transform.position = new Vector3(7, 0, 0);
        // The checkpoint reset restores x = 3, and ForceEnable makes the pickup active.
        pickup.ResetEverything(true);
        Assert.Equal((true, 3f), (pickup.gameObject.activeSelf, pickup.transform.position.x));

        pickup.ActivateOnReset = ActivateOnResetBehaviour.ForceDisable;
        // ForceDisable leaves the pickup inactive after the rewinders run.
        pickup.ResetEverything(false);
        Assert.False(pickup.gameObject.activeSelf);

        // Before any checkpoint a checkpoint reset leaves the rewinders alone.
        var fresh = Pickup(ActivateOnResetBehaviour.DoNothing);
        fresh.transform.position = new Vector3(4, 0, 0);
        fresh.ResetEverything(true);
        // DoNothing plus no recorded checkpoint keeps both the active flag and x = 4.
        Assert.Equal((true, 4f), (fresh.gameObject.activeSelf, fresh.transform.position.x));
    }

    [Fact]
    public void PickupRewindStateRoundTrips()
    {
        var pickup = Pickup();
        var magnet = new GameObject("Magnet").transform;
        magnet.position = new Vector3(10, 0, 0);
        pickup.Magnetize(magnet);
        // One 0.5 s frame puts the pickup halfway, at x = 5.
        EngineHost.RunFrame(0.5f);
        var halfway = pickup.RewindGetState();

        // Collecting it here shows that the restore below undoes the collection.
        pickup.TriggerExecuted(null);
        pickup.RewindSetState(halfway);
        Assert.True(pickup.gameObject.activeSelf && pickup.IsMagnetized);
        EngineHost.RunFrame(0.25f);
        // A further 0.25 s makes 0.75 of the flight, so x = 7.5.
        Assert.Equal(7.5f, pickup.transform.position.x, 3);
    }

    [Fact]
    public void RigidbodyInLevelResetRestoresItsStartState()
    {
        var go = new GameObject("Crate");
        // The object stays inactive while it is posed and configured, so the component records
        // position (1, 2), rotation 30 and StartsActive = false when it activates.
        go.SetActive(false);
        go.transform.position = new Vector3(1, 2, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 30);
        var crate = go.AddComponent<RigidbodyInLevel>();
        crate.StartsActive = false;
        go.SetActive(true);

        var body = go.GetComponent<Rigidbody2D>();
        body.position = new Vector2(5, 6);
        body.rotation = 90;
        body.velocity = new Vector2(3, 4);
        body.angularVelocity = 45;
        go.transform.localScale = new Vector3(2, 2, 2);

        // Reset puts back the recorded pose, zeroes both velocities, sets the scale back to one
        // and applies StartsActive.
        crate.Reset();
        Assert.Equal((new Vector2(1, 2), Vector2.zero, 0f), (body.position, body.velocity, body.angularVelocity));
        Assert.Equal(30f, body.rotation, 3);
        Assert.Equal(Vector3.one, go.transform.localScale);
        Assert.False(go.activeSelf);
    }

    [Fact]
    public void GameOverTriggerTouchesOnlyGameOverLayers()
    {
        var trigger = new GameObject("Bike").AddComponent<GameOverTrigger>();
        trigger.gameObject.AddComponent<Rigidbody2D>();
        Square(trigger.gameObject, isTrigger: true);
        // Only layer 9 counts as game over.
        trigger.gameOverLayers = 1 << 9;
        var water = new GameObject("Water") { layer = 9 };
        var ground = new GameObject("Ground") { layer = 0 };
        // The ground overlaps the bike from the start, but layer 0 is outside the mask, so it
        // never sets IsTouching.
        Square(ground);
        water.transform.position = new Vector3(10, 0, 0);
        Square(water);

        Step();
        Assert.False(trigger.IsTouching);

        water.transform.position = Vector3.zero;
        Step();
        Assert.True(trigger.IsTouching);
        // Other holds the game-over collider that is touching.
        Assert.Equal(water, trigger.Other.gameObject);

        // The ground leaving while the water still touches keeps it.
        ground.transform.position = new Vector3(-10, 0, 0);
        Step();
        Assert.True(trigger.IsTouching);

        water.transform.position = new Vector3(10, 0, 0);
        Step();
        Assert.False(trigger.IsTouching);

        water.transform.position = Vector3.zero;
        Step();
        // Reset clears both fields even while the water is still overlapping.
        trigger.Reset();
        Assert.Equal((false, null), (trigger.IsTouching, trigger.Other));
    }

    [Fact]
    public void GameOverTriggerAboveARampMeetsItOnlyInsideTheSlope()
    {
        var head = new GameObject("Head").AddComponent<GameOverTrigger>();
        head.gameObject.AddComponent<Rigidbody2D>();
        Square(head.gameObject, isTrigger: true, half: 0.5f);
        head.gameOverLayers = 1 << 9;
        var ramp = new GameObject("Ramp") { layer = 9 }.AddComponent<PolygonCollider2D>();
        // The solid part lies below the line y = x, from (-5, -5) to (5, 5).
        ramp.points = new[] { new Vector2(-5f, -5f), new Vector2(5f, -5f), new Vector2(5f, 5f) };

        // Inside the ramp's box, clear of its slope.
        head.transform.position = new Vector3(-3f, 3f, 0f);
        Step();
        Assert.False(head.IsTouching);

        // At (3, -3) the head is below the line y = x and inside the solid part.
        head.transform.position = new Vector3(3f, -3f, 0f);
        Step();
        Assert.True(head.IsTouching);
    }

    /// <summary>Counts what a Trigger2D hands on.</summary>
    private class EnterCount : MonoBehaviour, ITrigger2DReceiver
    {
        public int Enters;
        /// <summary>
        /// Only enters are counted. Stay and exit are ignored.
        /// </summary>
        public void OnCustomTriggerEnter2D(Trigger2D trigger, Collider2D other) => Enters++;
        public void OnCustomTriggerStay2D(Trigger2D trigger, Collider2D other) { }
        public void OnCustomTriggerExit2D(Trigger2D trigger, Collider2D other) { }
    }

    [Fact]
    public void TriggerMessagesNeedARigidbodyOnOneSideAndNotTheSameOnBoth()
    {
        var sensor = Add<EnterCount>("Sensor");
        Square(Add<Trigger2D>("Trigger", sensor.gameObject).gameObject, isTrigger: true);
        var rock = new GameObject("Rock");
        Square(rock);
        Step();
        // Neither side has a Rigidbody2D, so no message arrives.
        Assert.Equal(0, sensor.Enters);

        // Attached to the rock's own body, the sensor does not meet the rock.
        sensor.transform.SetParent(rock.transform);
        rock.AddComponent<Rigidbody2D>();
        Step();
        Assert.Equal(0, sensor.Enters);

        sensor.transform.SetParent(null);
        Step();
        Step();
        // Once unparented, the sensor is no longer part of the rock's body. The rock's body now
        // lets the pair meet, and the enter is counted once.
        Assert.Equal(1, sensor.Enters);
    }

    [Fact]
    public void ParticlesStartOnlyForTriggeringLayers()
    {
        var starter = new GameObject("Splash").AddComponent<StartParticlesOnTriggerEnter>();
        Square(starter.gameObject, isTrigger: true);
        var systems = new[] { Add<ParticleSystem>("A"), Add<ParticleSystem>("B") };
        starter.particleSystems = systems;
        // Each entry is a layer mask. The player's layer 8 is in the second one.
        starter.triggeringLayers = new LayerMask[] { 1 << 3, 1 << PlayerLayer };
        var rock = new GameObject("Rock") { layer = 2 };
        // The rock is on layer 2, which is in neither mask.
        Square(rock);

        Step();
        Assert.False(systems[0].isPlaying);

        Player();
        Step();
        // A single triggering player starts every listed system.
        Assert.True(systems[0].isPlaying && systems[1].isPlaying);
    }

    [Fact]
    public void ColliderDividerCutsTheShapeIntoGridSegments()
    {
        // An L of width 3: the upper right 2x2 cell holds none of it.
        var ground = new GameObject("Ground");
        ground.transform.position = new Vector3(10, 0, 0);
        var collider = ground.AddComponent<PolygonCollider2D>();
        collider.points = new[] { new Vector2(0, 0), new Vector2(3, 0), new Vector2(3, 1), new Vector2(1, 1), new Vector2(1, 3), new Vector2(0, 3) };

        CaptureLog(() => ColliderDivider2D.Divide(collider, 2f));
        // The second call replaces the segments root instead of adding another, so the ground
        // keeps one child.
        CaptureLog(() => ColliderDivider2D.Divide(collider, 2f));

        // Division switches off the original collider.
        Assert.False(collider.enabled);
        Assert.Equal(1, ground.transform.childCount);
        var root = ground.transform.Find("ColliderSegments");
        // A 2 m grid over the 3 by 3 L gives four cells. The upper-right cell (x 2 to 4, y 2 to 4)
        // holds none of the shape, which leaves three segments.
        Assert.Equal(3, root.childCount);
        var bounds = root.Find("ColliderSegment (2)").GetComponent<PolygonCollider2D>().bounds;
        // This segment covers local x 2 to 3, y 0 to 1, shifted by the ground's world x of 10.
        Assert.Equal(new[] { 11.999, 0, 13, 1 }, new[] { bounds.min.x, bounds.min.y, bounds.max.x, bounds.max.y }.Select(v => Math.Round(v, 3)));

        // Scaled by half and turned, the grid in local space still covers the whole L.
        ground.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        ground.transform.localEulerAngles = new Vector3(0, 0, 90);
        CaptureLog(() => ColliderDivider2D.Divide(collider, 2f));
        Assert.Equal(3, ground.transform.Find("ColliderSegments").childCount);
    }

    [Fact]
    public void SpriteShapeMetaPointsKeepTheDataOfUnmovedPoints()
    {
        var meta = new GameObject("Hill").AddComponent<SpriteShapeMetaPoints>();
        // The controller is read from the same object right after the meta points component is
        // added.
        var spline = meta.GetComponent<SpriteShapeController>().spline;
        spline.InsertPointAt(0, new Vector3(0, 0, 0));
        spline.InsertPointAt(1, new Vector3(4, 0, 0));
        // Builds one meta point per spline point.
        meta.UpdateMetaPoints();
        meta.Points[0].WidthFront = 3f;
        // Kept by reference, to check that an unmoved point keeps its very object and its width of
        // 3.
        var kept = meta.Points[0];

        meta.DefaultWidthFront = 2f;
        // The new point goes between the two existing ones, moving the point at x = 4 to index 2.
        spline.InsertPointAt(1, new Vector3(2, 1, 0));
        meta.UpdateMetaPoints();

        Assert.Equal(3, meta.Points.Count);
        Assert.Same(kept, meta.Points[0]);
        // The new point takes its spline position and the default width of 2 that applies at the
        // time it is created.
        Assert.Equal((new Vector2(2, 1), 2f), (meta.Points[1].Position, meta.Points[1].WidthFront));
        // The moved point keeps the width of 1 it had from the first update, not the new default
        // of 2.
        Assert.Equal(1f, meta.Points[2].WidthFront);
    }
}
