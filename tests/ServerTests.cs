/*
 * Runs the ServerAPI component against a local game server that each test starts on a free port
 * and stops in Dispose. Requests finish asynchronously, so the tests pump engine frames until an
 * answer arrives. Ping waits for the logged response text, and Call turns a method that takes a
 * callback into a returned tuple. The server's stored support requests and sign-ups then show what
 * actually arrived.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SunsetBiker.Server;
using UnityEngine;
using Xunit;

/// <summary>The server client's calls against the stand-in game server on a free loopback port.</summary>
public class ServerTests : SceneTest, IDisposable
{
    private readonly GameServer.Server server = new GameServer.Server(GameServer.Server.FreePort());
    private readonly ServerAPI api;

    public ServerTests()
    {
        server.Start();
        api = Add<ServerAPI>("ServerAPI");
        // Points the client at this test's server; xUnit creates a new instance, and so a new
        // server, for every test.
        api.OldServer.Url = server.Url;
    }

    public void Dispose() => server.Stop();

    /// <summary>Runs frames until the condition holds, ten seconds at most.</summary>
    private static void RunFramesUntil(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        // The loop ends when the condition holds or ten seconds pass, and the assert after it
        // separates a timeout from success.
        while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10))
        {
            EngineHost.RunFrame();
            // Yields the thread between frames so the wait does not spin at full speed.
            Thread.Sleep(1);
        }
        Assert.True(condition(), "no answer in time");
    }

    private string Ping()
    {
        var previous = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            api.Ping();
            // The ping result can only be seen in the log, so the console stays redirected until
            // the marker text appears.
            RunFramesUntil(() => log.ToString().Contains("onServerPingResponse"));
        }
        finally
        {
            Console.SetOut(previous);
        }
        return log.ToString();
    }

    private (bool success, T data, string error) Call<T>(Action<Action<bool, T, string>> call)
    {
        (bool, T, string)? result = null;
        // The callback stores its three arguments, and the nullable stays empty until it runs,
        // which is what RunFramesUntil waits for.
        call((success, data, error) => result = (success, data, error));
        RunFramesUntil(() => result.HasValue);
        return result.Value;
    }

    [Fact]
    public void PingLogsSuccessAndTheErrorWhenTheServerIsDown()
    {
        Assert.Contains("onServerPingResponse success", Ping());

        server.Stop();
        // \S needs some non-space text after ERROR, so the logged error must not be empty.
        Assert.Matches(@"onServerPingResponse ERROR \S", Ping());
    }

    [Fact]
    public void SupportRequestGetsTheNewIdOrTheServersError()
    {
        var sent = Call<SupportRequestNewData>(done => api.SendSupportRequest("rider@example.com", "My bike is stuck", done));
        Assert.True(sent.success);
        Assert.Equal(1, sent.data.id);
        var received = server.SupportRequests[0];
        Assert.Equal(("My bike is stuck", SystemInfo.deviceModel, SystemInfo.operatingSystem, "e30=", "0.1"),
            (received["text"], received["device_model"], received["operating_system"], received["details"], received["version"]));

        var refused = Call<SupportRequestNewData>(done => api.SendSupportRequest("", "No address", done));
        // An empty email is refused with no data, and Assert.Single below shows that no second
        // request was stored.
        Assert.Equal((false, null, "The email is empty."), refused);
        Assert.Single(server.SupportRequests);
    }

    [Fact]
    public void NewsletterSignUpGetsTheNewIdOrTheServersError()
    {
        var signedUp = Call<NewsletterNewData>(done => api.NewsletterNew("rider@example.com", "menu", done));
        Assert.True(signedUp.success);
        Assert.Equal(1, signedUp.data.id);
        Assert.Equal("menu", server.NewsletterSignUps[0]["source"]);

        var malformed = Call<NewsletterNewData>(done => api.NewsletterNew("rider.example.com", "menu", done));
        Assert.Equal((false, null, "The email 'rider.example.com' is not valid."), malformed);

        // Clearing the key on the client means the next call lacks it, and the sign-up count stays
        // at one.
        api.OldServer.ApiKey = null;
        var withoutKey = Call<NewsletterNewData>(done => api.NewsletterNew("rider@example.com", "menu", done));
        Assert.Equal((false, null, "The api key is missing."), withoutKey);
        Assert.Single(server.NewsletterSignUps);
    }
}
