/*
 * Exercises gameplay and utility scripts by building their objects in code, filling the fields a
 * scene would fill, and driving time with EngineHost.RunFrame or RunFrames. The argument of those
 * calls is each frame's length in seconds. The frame-based tests rely on Awake running when a
 * component is added to an active object, and on FixedUpdate running only once a whole physics
 * step has built up. Expected angles and texts are derived from those frame lengths and the
 * scripts' settings. Private state is read through reflection where a script exposes none.
 */
using System;
using TMPro;
using UnityEngine;
using Xunit;
using zenvelin.sbr2;

public class CoreScriptsTests : SceneTest
{
    /// <summary>
    /// Two sprites per set, named prefix1 and prefix2; bike number n picks index n - 1.
    /// </summary>
    private static Sprite[] Sprites(string prefix) =>
        new[] { new Sprite { name = prefix + "1" }, new Sprite { name = prefix + "2" } };

    [Fact]
    public void BikeSpritesShowTheNumberedBikeAndItsPoppedWheels()
    {
        var bike = Add<BikeDefaultSprites>("Bike");
        bike.Body = Add<SpriteRenderer>("Body", bike.gameObject);
        bike.FrontWheel = Add<SpriteRenderer>("Front", bike.gameObject);
        bike.BackWheel = Add<SpriteRenderer>("Back", bike.gameObject);
        bike.BodySprites = Sprites("body");
        bike.FrontWheelNormalSprites = Sprites("front");
        bike.FrontWheelPoppedSprites = Sprites("frontPopped");
        bike.BackWheelNormalSprites = Sprites("back");
        bike.BackWheelPoppedSprites = Sprites("backPopped");
        IBikeSprites sprites = bike;

        // Bike 2 takes index 1 of every set, hence the names ending in 2.
        sprites.BikeNr(2);
        Assert.Equal(("body2", "front2", "back2"), (bike.Body.sprite.name, bike.FrontWheel.sprite.name, bike.BackWheel.sprite.name));

        // Popped sprites follow the bike number set before, giving the popped names ending in 2.
        sprites.PoppedFront();
        sprites.PoppedBack();
        Assert.Equal(("frontPopped2", "backPopped2"), (bike.FrontWheel.sprite.name, bike.BackWheel.sprite.name));

        // Normal goes back to the unpopped sprites of the same bike.
        sprites.Normal();
        Assert.Equal(("front2", "back2"), (bike.FrontWheel.sprite.name, bike.BackWheel.sprite.name));

        // Bike numbers start at 1: bike 3 reads past the two configured sprites.
        Assert.Throws<IndexOutOfRangeException>(() => sprites.BikeNr(3));
    }

    [Fact]
    public void MatchPositionFollowsAtThePhysicsRateOnly()
    {
        var target = new GameObject("Target").transform;
        var follower = Add<MatchPosition>("Follower");
        follower.transformToMatch = target;

        target.position = new Vector3(1, 2, 0);
        target.rotation = Quaternion.Euler(0, 0, 30);
        // One 0.02 s frame, Unity's default fixed step, runs one FixedUpdate: the position is
        // copied, and the rotation stays 0 because MatchRotation is off.
        EngineHost.RunFrame(0.02f);
        Assert.Equal(new Vector3(1, 2, 0), follower.transform.position);
        Assert.Equal(0f, follower.transform.eulerAngles.z, 3);

        // A rendered frame shorter than the fixed step runs no FixedUpdate: the pose stays.
        target.position = new Vector3(5, 5, 0);
        EngineHost.RunFrame(0.01f);
        Assert.Equal(new Vector3(1, 2, 0), follower.transform.position);

        follower.MatchRotation = true;
        // The 0.01 s carried from the last frame plus this 0.01 s make a whole 0.02 s step, so
        // FixedUpdate runs and, with MatchRotation on, copies position and the 30° turn.
        EngineHost.RunFrame(0.01f);
        Assert.Equal(new Vector3(5, 5, 0), follower.transform.position);
        Assert.Equal(30f, follower.transform.eulerAngles.z, 3);
    }

    private static RotateInLevel Rotator(float timeScale = 1f)
    {
        // TimeScale on this clock scales the seconds the rotator counts.
        var clock = Add<GameTimeReference>("Clock");
        clock.TimeScale = timeScale;
        var go = new GameObject("Platform");
        // Set before AddComponent, so Awake records 10° as the starting angle that Reset returns
        // to.
        go.transform.localEulerAngles = new Vector3(0, 0, 10);
        var rotator = go.AddComponent<RotateInLevel>();
        rotator.GameTimescale = clock;
        return rotator;
    }

    private static float Angle(Component c) => c.transform.localEulerAngles.z;

    [Fact]
    public void RotateInLevelTurnsEachCycleThenHolds()
    {
        var rotator = Rotator();

        EngineHost.RunFrames(4, 0.25f);       // 1 s: half of the first 90° step
        // The default step is 90° over 2 s followed by a 2 s hold: 10 + 45 at 1 s, 10 + 90 from 2
        // s to 4 s, and 100 + 45 at 5 s.
        Assert.Equal(55f, Angle(rotator), 2);
        EngineHost.RunFrames(8, 0.25f);       // 3 s: holding at the end of the step
        Assert.Equal(100f, Angle(rotator), 2);
        EngineHost.RunFrames(8, 0.25f);       // 5 s: half of the second step
        Assert.Equal(145f, Angle(rotator), 2);

        rotator.SetPaused(true);
        // A paused second leaves the angle at 145.
        EngineHost.RunFrames(4, 0.25f);
        Assert.Equal(145f, Angle(rotator), 2);
        rotator.SetPaused(false);

        // Setting a state shows its angle at once, paused or running.
        var state = rotator.RewindGetState();
        // The state was captured at 5 s and 145°; this extra second turns the platform further
        // before the state is set back.
        EngineHost.RunFrames(4, 0.25f);
        rotator.SetPaused(true);
        // Applied while paused, the stored angle shows immediately rather than on the next running
        // frame.
        rotator.RewindSetState(state);
        Assert.Equal(145f, Angle(rotator), 2);
        rotator.SetPaused(false);
        EngineHost.RunFrames(4, 0.25f);
        rotator.RewindSetState(state);
        Assert.Equal(145f, Angle(rotator), 2);

        rotator.Reset();
        // Reset returns to the Awake angle of 10°.
        Assert.Equal(10f, Angle(rotator), 2);
    }

    [Fact]
    public void RotateInLevelRunsOnTheGameClockAndSettersRestartTheCycle()
    {
        var rotator = Rotator(timeScale: 0.5f);
        // Eight frames of 0.25 s are 2 s of real time, halved by TimeScale 0.5 to 1 s of game
        // time: half of the 90° step.
        EngineHost.RunFrames(8, 0.25f);       // 2 s at half speed: 1 s of game time
        Assert.Equal(55f, Angle(rotator), 2);

        // The angle restarts from the one the platform had on Awake.
        rotator.SetRotationPerCycle(180f);
        // Four frames are 1 s real and 0.5 s game; a 180° step over the unchanged 2 s turns 45° in
        // that time, counted from 10°.
        EngineHost.RunFrames(4, 0.25f);       // 0.5 s of game time into a 180° step of 2 s
        Assert.Equal(10f + 45f, Angle(rotator), 2);

        rotator.SetRotationDuration(1f);
        rotator.SetIntervalDuration(1f);
        // TimeScale is still 0.5, so this is again 0.5 s of game time: half of a 1 s step of 180°
        // is 90°, added to 10°.
        EngineHost.RunFrames(4, 0.25f);       // 0.5 s: half of a 1 s step of 180°
        Assert.Equal(10f + 90f, Angle(rotator), 2);
    }

    [Fact]
    public void FpsCounterShowsTheAverageOfEachInterval()
    {
        var counter = Add<FpsCounter>("Fps");
        counter.Target = counter.gameObject.AddComponent<TextMeshProUGUI>();
        counter.UpdateInterval = 0.5f;

        EngineHost.RunFrame(0.25f);
        // 0.25 s falls short of the 0.5 s interval, so nothing is written yet.
        Assert.Null(counter.Target.text);
        EngineHost.RunFrame(0.25f);
        // The second 0.25 s frame completes the interval; each frame ran at 4 fps, averaging 4.
        Assert.Equal("4 FPS", counter.Target.text);

        // Per-frame rates are averaged: 100 and 33.3 give 67, not 50.
        counter.UpdateInterval = 0.04f;
        EngineHost.RunFrame(0.01f);
        EngineHost.RunFrame(0.03f);
        EngineHost.RunFrame(0.01f);
        Assert.Equal("4 FPS", counter.Target.text);
    }

    [Fact]
    public void DestroyIfNotDebugRemovesOrDeactivatesOnAwake()
    {
        var toDestroy = new GameObject("Destroy");
        toDestroy.AddComponent<DestroyIfNotDebug>();
        // Uses Unity's overloaded ==, which treats a destroyed object as null, whereas Assert.Null
        // would still see a live C# reference.
        Assert.True(toDestroy != null);
        EngineHost.RunFrame();
        // The object is gone only after the frame runs, since Unity's Destroy is deferred.
        Assert.True(toDestroy == null);

        // The scene sets the action before Awake: the object sits under an inactive HUD, which is
        // then activated. A script after it or below it sleeps until the object is active again.
        var hud = new GameObject("Hud");
        hud.SetActive(false);
        var toHide = new GameObject("Deactivate");
        toHide.transform.SetParent(hud.transform);
        toHide.AddComponent<DestroyIfNotDebug>().Action = DestroyIfNotDebug.ActionIfNotDebug.Deactive;
        var after = toHide.AddComponent<RotateInLevel>();
        var below = Add<RotateInLevel>("Below", toHide);
        hud.SetActive(true);
        // Checked before any frame: activating the HUD runs Awake, which deactivates the object at
        // once.
        Assert.False(toHide.activeSelf);
        EngineHost.RunFrame();
        Assert.True(toHide != null);
        // Neither rotator runs Awake while its object is inactive, so neither has a target yet.
        Assert.Equal((false, false), (Awoken(after), Awoken(below)));
        toHide.SetActive(true);
        // Reactivating the object runs both pending Awakes immediately.
        Assert.Equal((true, true), (Awoken(after), Awoken(below)));

        // A development build keeps the object either way.
        EngineHost.DevelopmentBuild = true;
        var kept = new GameObject("Kept");
        kept.AddComponent<DestroyIfNotDebug>();
        // The default destroy action and the Deactive action on one object both leave it alone in
        // a development build.
        kept.AddComponent<DestroyIfNotDebug>().Action = DestroyIfNotDebug.ActionIfNotDebug.Deactive;
        EngineHost.RunFrame();
        Assert.True(kept != null && kept.activeSelf);
    }

    /// <summary>RotateInLevel.Awake takes its transform as the target.</summary>
    private static bool Awoken(RotateInLevel rotate) =>
        typeof(RotateInLevel).GetField("target", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(rotate) != null;

    [Fact]
    public void SeesawResetShowsItsRendererAgain()
    {
        var seesaw = Add<SeesawInLevel>("Seesaw");
        var renderer = seesaw.gameObject.AddComponent<MeshRenderer>();
        renderer.enabled = false;
        // Reset turns the disabled renderer back on.
        seesaw.Reset();
        Assert.True(renderer.enabled);
    }

    [Fact]
    public void MultiKeyDictionaryGrowsOnReadOnlyThroughTheIndexer()
    {
        var map = new MultiKeyDictionary<string, int, float>();
        // ContainsKey creates no entries, so the map stays empty.
        Assert.False(map.ContainsKey("a", 1));
        Assert.Empty(map);

        // Reading map["a"] creates and stores the inner dictionary for "a"; the inner setter then
        // adds key 1.
        map["a"][1] = 2f;
        Assert.True(map.ContainsKey("a", 1));
        Assert.False(map.ContainsKey("a", 2));
        // Merely reading map["b"] adds an empty inner entry, so the outer count becomes 2, for "a"
        // and "b".
        Assert.Empty(map["b"]);
        Assert.Equal(2, map.Count);
    }

    [Fact]
    public void QueueLastTracksTheLastItemUntilTheQueueEmpties()
    {
        var queue = new QueueLast<string>(4);
        queue.Enqueue("a");
        queue.Enqueue("b");
        Assert.Equal("b", queue.Last());
        Assert.Equal("a", queue.Dequeue());
        Assert.Equal("b", queue.Last());
        Assert.Equal("b", queue.Dequeue());
        // Last gives null once the final item is dequeued, while Dequeue on an empty queue throws.
        Assert.Null(queue.Last());
        Assert.Throws<InvalidOperationException>(() => queue.Dequeue());

        queue.Enqueue("c");
        queue.Clear();
        // Clear also forgets the last item.
        Assert.Null(queue.Last());
        Assert.Empty(queue);
    }

    [Fact]
    public void DataHoldersBuildWithTheirDefaults()
    {
        var config = ScriptableObject.CreateInstance<CameramanConfig>();
        Assert.Equal((8f, 10f, 25f), (config.FollowSpeedPosition, config.MinDistance, config.MaxDistance));
        Assert.Equal(new Vector2(0.2f, 0.2f), config.SafeZoneMargins);

        // RequireComponent adds the joint, but the field stays for the scene to fill.
        var helper = Add<HingeJoint2DHelper>("Hinge");
        Assert.NotNull(helper.GetComponent<HingeJoint2D>());
        Assert.Null(helper.HingeJoint2D);

        // A freshly added component reports AffectedByTimeMachine as true by default.
        Assert.True(Add<RewindersForTimeMachineInLevel>("Rewinders").AffectedByTimeMachine);
    }
}
