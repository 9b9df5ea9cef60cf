// Stand-in for Steamworks.NET (the Steam client is never running here): SteamAPI.Init answers false unless a test has called SteamAPI.TestSetUp; achievements are kept in memory and callbacks are queued until SteamAPI.RunCallbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public enum EResult { k_EResultOK = 1 }

    [Serializable]
    public struct AppId_t
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
    }

    [Serializable]
    public struct CGameID
    {
        public ulong m_GameID;
        /// <summary>An application's game id: its app id in the low 24 bits.</summary>
        public CGameID(AppId_t nAppID) { m_GameID = nAppID.m_AppId & 0xFFFFFFu; }
        public static explicit operator ulong(CGameID that) => that.m_GameID;
    }

    public struct GameOverlayActivated_t { public byte m_bActive; }
    public struct UserStatsReceived_t { public ulong m_nGameID; public EResult m_eResult; }
    public struct UserAchievementStored_t { public ulong m_nGameID; public string m_rgchAchievementName; }

    /// <summary>A registered handler for callbacks of type T, called from SteamAPI.RunCallbacks.</summary>
    interface ICallback { Type Type { get; } void Dispatch(object param); }

    public sealed class Callback<T> : ICallback
    {
        public delegate void DispatchDelegate(T param);
        readonly DispatchDelegate func;
        Callback(DispatchDelegate func) { this.func = func; }
        public static Callback<T> Create(DispatchDelegate func)
        {
            var c = new Callback<T>(func);
            SteamAPI.handlers.Add(c);
            return c;
        }
        Type ICallback.Type => typeof(T);
        void ICallback.Dispatch(object param) => func?.Invoke((T)param);
    }

    public static class SteamAPI
    {
        internal static readonly List<ICallback> handlers = new List<ICallback>();
        static readonly Queue<object> queue = new Queue<object>();
        static bool available;
        internal static bool initialized;
        internal static uint appId;

        /// <summary>Test hook: from now on Init answers true (Steam "running" with this app id), until EngineHost.Reset.</summary>
        public static void TestSetUp(uint appId) { available = true; SteamAPI.appId = appId; }

        public static bool Init()
        {
            if (!available)
            {
                return false;
            }
            initialized = true;
            return true;
        }

        /// <summary>Disconnects; a set-up test client still answers the next Init.</summary>
        public static void Shutdown()
        {
            initialized = false;
            queue.Clear();
        }

        public static void RunCallbacks()
        {
            if (!initialized)
            {
                return;
            }
            int n = queue.Count;
            for (int i = 0; i < n && queue.Count > 0; i++)
            {
                var cb = queue.Dequeue();
                foreach (var h in handlers.ToArray())
                {
                    if (h.Type == cb.GetType())
                    {
                        try { h.Dispatch(cb); }
                        catch (Exception e) { EngineHost.ReportException(e); }
                    }
                }
            }
        }

        internal static void Enqueue(object callback) => queue.Enqueue(callback);
        internal static ulong GameId => (ulong)new CGameID(new AppId_t(appId));

        internal static void Reset()
        {
            handlers.Clear(); queue.Clear();
            available = initialized = false;
            appId = 0;
            SteamUserStats.Reset();
        }
    }

    public static class SteamUtils
    {
        public static AppId_t GetAppID() => new AppId_t(SteamAPI.initialized ? SteamAPI.appId : 0);
    }

    /// <summary>Achievements in memory: name → (achieved, unlock time).</summary>
    public static class SteamUserStats
    {
        static readonly Dictionary<string, (bool achieved, uint time)> achievements = new Dictionary<string, (bool, uint)>();
        static readonly List<string> changed = new List<string>();

        public static bool RequestCurrentStats()
        {
            if (!SteamAPI.initialized)
            {
                return false;
            }
            SteamAPI.Enqueue(new UserStatsReceived_t { m_nGameID = SteamAPI.GameId, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool GetAchievementAndUnlockTime(string pchName, out bool pbAchieved, out uint punUnlockTime)
        {
            pbAchieved = false; punUnlockTime = 0;
            if (!SteamAPI.initialized)
            {
                return false;
            }
            // An unknown name still gives true here, with not achieved and time 0, unlike Steam,
            // which returns false for an achievement the app does not define.
            if (achievements.TryGetValue(pchName, out var a)) { pbAchieved = a.achieved; punUnlockTime = a.time; }
            return true;
        }

        /// <summary>Unlocks it, stamped with a fixed clock (2023-11-14 plus the game's unscaled seconds) so runs stay deterministic.</summary>
        public static bool SetAchievement(string pchName)
        {
            if (!SteamAPI.initialized)
            {
                return false;
            }
            // Any name is accepted, and nothing needs RequestCurrentStats to have answered first,
            // unlike Steam, which returns false for an undefined achievement or before the stats
            // are received.
            if (achievements.TryGetValue(pchName, out var a) && a.achieved)
            {
                return true;
            }
            achievements[pchName] = (true, 1700000000u + (uint)Time.unscaledTime);
            if (!changed.Contains(pchName))
            {
                changed.Add(pchName);
            }
            return true;
        }

        public static bool ClearAchievement(string pchName)
        {
            if (!SteamAPI.initialized)
            {
                return false;
            }
            achievements[pchName] = (false, 0);
            if (!changed.Contains(pchName))
            {
                changed.Add(pchName);
            }
            return true;
        }

        /// <summary>Queues a UserAchievementStored_t for each achievement changed since the last store.</summary>
        public static bool StoreStats()
        {
            if (!SteamAPI.initialized)
            {
                return false;
            }
            // Only the per-achievement callbacks are queued; Steam also posts a UserStatsStored_t
            // for each store, which this stub never sends.
            foreach (var n in changed)
            {
                SteamAPI.Enqueue(new UserAchievementStored_t { m_nGameID = SteamAPI.GameId, m_rgchAchievementName = n });
            }
            changed.Clear();
            return true;
        }

        internal static void Reset() { achievements.Clear(); changed.Clear(); }
    }
}
