using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Small helpers: where the game keeps its files, the log, and number, colour and key helpers.
/// </summary>
public static class Utils
{
    public struct IntVector2
    {
        public int X;
        public int Y;

        public IntVector2(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static explicit operator IntVector2(Vector2 v)
        {
            return new IntVector2((int)v.x, (int)v.y);
        }
    }

    /// <summary>
    /// Appends one line per call to the log file in the game's folder.
    /// </summary>
    public static class Log
    {
        public static void Write(string s)
        {
            AppendLine(Consts.Log.Filename + ".txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + s);
        }
    }

    /// <summary>
    /// Appends one line to a file in the game's folder.
    /// </summary>
    public static void AppendLine(string filename, string line)
    {
        string folder = GetAbsolutePathOS(GetProductName() + GetPathSepOS());
        Directory.CreateDirectory(folder);
        File.AppendAllText(folder + filename, line + Environment.NewLine);
    }

    /// <summary>
    /// Consts.DB_INFO.OS_TYPES of the running system.
    /// </summary>
    public static int GetOStype()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
                return Consts.DB_INFO.OS_TYPES.WINDOWS;
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.OSXEditor:
                return Consts.DB_INFO.OS_TYPES.MACOS;
            default:
                return Consts.DB_INFO.OS_TYPES.LINUX;
        }
    }

    public static string GetPathSepOS()
    {
        switch (GetOStype())
        {
            case Consts.DB_INFO.OS_TYPES.WINDOWS:
                return Consts.DB_INFO.OS_TYPES_PATH_SEP.WINDOWS;
            case Consts.DB_INFO.OS_TYPES.MACOS:
                return Consts.DB_INFO.OS_TYPES_PATH_SEP.MACOS;
            default:
                return Consts.DB_INFO.OS_TYPES_PATH_SEP.LINUX;
        }
    }

    public static string GetProductName()
    {
        return Application.productName;
    }

    /// <summary>
    /// The "My Games" folder in the user's documents (the Windows home of the game's folder).
    /// </summary>
    public static string GetAbsolutePathWinMyGames()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + GetPathSepOS() + "My Games" + GetPathSepOS();
    }

    /// <summary>
    /// Puts rel under the user's data folder: My Games on Windows, HOME/Library/Application Support
    /// on macOS, HOME/.local/share on Linux.
    /// </summary>
    public static string GetAbsolutePathOS(string rel)
    {
        switch (GetOStype())
        {
            case Consts.DB_INFO.OS_TYPES.WINDOWS:
                return GetAbsolutePathWinMyGames() + rel;
            case Consts.DB_INFO.OS_TYPES.MACOS:
                return Environment.GetEnvironmentVariable("HOME") + "/Library/Application Support/" + rel;
            default:
                return Environment.GetEnvironmentVariable("HOME") + "/.local/share/" + rel;
        }
    }

    /// <summary>
    /// Tags the next exception report with s (what was being done when it went wrong).
    /// </summary>
    public static void SetBuildTagForExceptionLogging(string s)
    {
        Application.SetBuildTags(new string[] { s });
    }

    /// <summary>
    /// A new random player ID (32 hex digits).
    /// </summary>
    public static string GetNewKey()
    {
        return Guid.NewGuid().ToString("N").ToUpperInvariant();
    }

    public static string FormatNumber(float f)
    {
        return f.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// "RRGGBB" or "RRGGBBAA", with or without a leading '#'.
    /// </summary>
    public static Color32 HexToColor(string hex)
    {
        hex = hex.TrimStart('#');
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
        return new Color32(r, g, b, a);
    }

    public static bool IsBitSet(int value, int bit)
    {
        return (value & (1 << bit)) != 0;
    }

    public static void CopyTextToClipBoard(string s)
    {
        GUIUtility.systemCopyBuffer = s;
    }

    public static void SAMA_OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
