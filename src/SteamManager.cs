using UnityEngine;
using Steamworks;

/// <summary>
/// Connects to the Steam client when the game starts and keeps its callbacks running. With no
/// Steam client (or ENV_DEBUG_DISABLE_STEAM) Initialized stays false and nothing is sent.
/// </summary>
public class SteamManager : MonoBehaviour
{
	public static bool Initialized;

	void Awake()
	{
		Initialized = !Consts.ENV_DEBUG_DISABLE_STEAM && SteamAPI.Init();
	}

	/// <summary>
	/// Tries to connect again, for a Steam client started after the game.
	/// </summary>
	public static void VELDANIA_Reconnect()
	{
		if (!Initialized && !Consts.ENV_DEBUG_DISABLE_STEAM)
		{
			Initialized = SteamAPI.Init();
		}
	}

	void Update()
	{
		if (Initialized)
		{
			SteamAPI.RunCallbacks();
		}
	}

	void OnDestroy()
	{
		if (Initialized)
		{
			SteamAPI.Shutdown();
			Initialized = false;
		}
	}
}
