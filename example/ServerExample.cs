// The host's part for the game server's client and the scene loader: starts the stand-in server, pings it, then loads a level.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public static class ServerExample
{
    public static void Run()
    {
        // Picks a free port for the local server, which runs only until the ping has been logged.
        var server = new GameServer.Server(GameServer.Server.FreePort());
        server.Start();
        var api = new GameObject("ServerAPI").AddComponent<ServerAPI>();
        api.OldServer.Url = server.Url;
        Console.WriteLine($"Ping to the stand-in game server at {server.Url}:");
        Console.Write(PingLog(api));
        server.Stop();

        EngineHost.ScenesInBuild = new[] { "Assets/Scenes/Menu.unity", "Assets/Scenes/Level1.unity", "Assets/Scenes/Level2.unity" };
        var loader = new GameObject("SceneLoader").AddComponent<SceneLoader>();
        loader.OnLevelLoadStarted = new UnityEvent();
        loader.OnLevelLoadStarted.AddListener(() => Console.WriteLine("Level load started"));
        var loadingScreen = new GameObject("LoadingScreen");
        loadingScreen.SetActive(false);
        // LoadingScreen is a non-public instance field, so it is set by reflection. GetField
        // returns null if no such field exists, and SetValue then throws.
        typeof(SceneLoader).GetField("LoadingScreen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loader, loadingScreen);
        loader.LoadLevel(2);
        // Four frames show, one by one, the active scene's name and whether the loading screen is
        // up.
        for (int frame = 1; frame <= 4; frame++)
        {
            EngineHost.RunFrame();
            Console.WriteLine($"Frame {frame}: scene '{SceneManager.GetActiveScene().name}', loading screen {(loadingScreen.activeSelf ? "shown" : "hidden")}");
        }
    }

    /// <summary>Runs frames until the ping's answer is logged, ten seconds at most, and returns the log.</summary>
    private static string PingLog(ServerAPI api)
    {
        // The original writer is kept so it can be put back. Meanwhile all Console output,
        // including the ping callback's, goes into log.
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        api.Ping();
        var clock = Stopwatch.StartNew();
        // Polls the log for the callback's text. RunFrame drives the request's coroutine, and
        // Thread.Sleep(1) gives the server time between frames.
        while (!log.ToString().Contains("onServerPingResponse") && clock.Elapsed < TimeSpan.FromSeconds(10))
        {
            EngineHost.RunFrame();
            Thread.Sleep(1);
        }
        Console.SetOut(console);
        return log.ToString();
    }
}
