// Stand-in for the live level: holds what the scripts set and read, and loads a world's size, fixtures and grid through DataStoreDB's own readers; no simulation.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelController : MonoBehaviour
{
    /// <summary>
    /// A fixture placed in the grid, as ReadGridData builds it.
    /// </summary>
    public class FixtureData
    {
        public byte Type;
        public byte ID;
        public byte blockX;
        public byte blockY;
        public Color32 lightColor;
        public Color32 particleStartColor;
        public Color32 particleEndColor;
        public float lightColorIntensity;
    }

    public CameraFollow _playerCameraFollow;
    public GameObject _playerCamera;
    public GameObject _playerCameraLights;
    public GameObject fixturesGroup;
    public GameObject physObjectsGroup;
    public LevelInfo CurrInfo = new LevelInfo();
    public List<FixtureData> TheFixtures = new List<FixtureData>();
    public TerratorSpawner TerratorSpawner = new TerratorSpawner();
    public float lastLoadYieldTime;
    public bool GamePaused;

    void Awake()
    {
        Globals.LevelController = this;
    }

    /// <summary>
    /// Loads world worldID of the current game: level size from LevelData, the Blocks grid sized
    /// to it, the fixture colours, the player at DataStoreGeneral.SpawnInPos, then the puzzle
    /// reset data and the grid (ReadGridData runs as a coroutine; LoadingWorld is true until it
    /// ends).
    /// </summary>
    public void LoadWorld(int worldID)
    {
        Globals.DataStoreGeneral.CurrWorldID = worldID;
        Globals.DataStoreGeneral.LoadingWorld = true;

        CurrInfo = new LevelInfo();
        foreach (DataStoreDB.DataFields.LevelData level in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.LevelData, null, Globals.DataStoreGeneral.CurrGameID, worldID))
        {
            CurrInfo.levelSizeWidth = level.LevelWidth;
            CurrInfo.levelSizeHeight = level.LevelHeight;
        }
        Globals.Blocks.InitGrid(CurrInfo.levelSizeWidth, CurrInfo.levelSizeHeight);

        TheFixtures.Clear();
        Globals.DataStoreDB.LoadData(Consts.DB_INFO.Tables.FixtureData);

        Globals.PlayerController.SetPlayerPosition(Globals.DataStoreGeneral.SpawnInPos);

        StartCoroutine(ReadWorldGrid());
    }

    IEnumerator ReadWorldGrid()
    {
        Globals.DataStoreDB.ReadGridPuzzleResetData();
        yield return StartCoroutine(Globals.DataStoreDB.ReadGridData());
        Globals.DataStoreGeneral.LoadingWorld = false;
    }

    public void UnPauseGame()
    {
        Time.timeScale = 1f;
        GamePaused = false;
    }

    /// <summary>
    /// Applies the HUD zoom slider's value to the camera.
    /// </summary>
    public void ZoomLevelChange()
    {
        _playerCameraFollow.Zoom = Globals.GUI_Hud.TheZoomLevel.value;
    }
}
