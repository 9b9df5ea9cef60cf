// Stand-in for Unity's Application, Debug, Screen, QualitySettings and GUIUtility: plain static state, with Debug printing one line per message to stdout.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer = 2, OSXPlayer = 1, LinuxPlayer = 13, WindowsEditor = 7, OSXEditor = 0 }

    public static class Application
    {
        /// <summary>True once the game has called Quit (the host then ends).</summary>
        public static bool QuitRequested { get; set; }
        public static string productName { get; } = "Game";
        public static int targetFrameRate { get; set; }
        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static void Quit() => QuitRequested = true;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
        /// <summary>Nothing here reads the tags back.</summary>
        public static void SetBuildTags(string[] buildTags) { }
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + OneLine(message?.ToString() ?? "Null"));
        public static void LogError(object message) => Console.WriteLine("Error: " + OneLine(message?.ToString() ?? "Null"));
        /// <summary>The exception's type, message and innermost frame.</summary>
        public static void LogException(Exception exception) =>
            Console.WriteLine("Exception: " + (exception == null ? "null" : OneLine(exception.GetType().Name + ": " + exception.Message + " " + exception.StackTrace?.Trim().Split('\n')[0].Trim())));
        static string OneLine(string s) => s.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
    }

    public static class Screen
    {
        public static int width { get; } = 1920;
        public static int height { get; } = 1080;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
        public static int maxQueuedFrames { get; set; }
    }

    public class GUIUtility
    {
        /// <summary>The clipboard.</summary>
        public static string systemCopyBuffer { get; set; }
    }
}
