// Stand-in for Unity's Time and Debug: the host sets the frame's times; logs go to the console.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch sinceStartup = Stopwatch.StartNew();

        /// <summary>The frame's delta time, or the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup => (float)sinceStartup.Elapsed.TotalSeconds;
    }

    public static class Debug
    {
        /// <summary>Whether this is a development build, as the host says.</summary>
        public static bool isDebugBuild => EngineHost.DevelopmentBuild;

        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);

        /// <summary>Nothing is drawn here.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }
}
