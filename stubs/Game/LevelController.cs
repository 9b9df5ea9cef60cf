// Stand-in for the live level: holds what the scripts set and read, loads a world's size, fixtures and grid through DataStoreDB's own readers, makes an object per fixture, and on leaving writes the world's teleporters and map picture; no simulation.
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
        CreateFixtures();
        Globals.DataStoreGeneral.LoadingWorld = false;
    }

    /// <summary>
    /// One object per loaded fixture under fixturesGroup, named Fixture_{type}_{id} and placed
    /// on its block, with the components that the scripts look for; a teleporter takes the status
    /// that the world's save holds for it.
    /// </summary>
    void CreateFixtures()
    {
        foreach (Transform old in fixturesGroup.transform)
        {
            Destroy(old.gameObject);
        }
        Dictionary<int, int> statuses = new Dictionary<int, int>();
        foreach (DataStoreDB.DataFields.GameTeleporterData row in Globals.DataStoreDB.ReadDataFile(Consts.DB_INFO.Tables.GameTeleporterData, null, Globals.DataStoreGeneral.CurrGameID, Globals.DataStoreGeneral.CurrWorldID))
        {
            statuses[row.TeleporterID] = row.TeleporterStatus;
        }
        foreach (FixtureData f in TheFixtures)
        {
            GameObject go = new GameObject("Fixture_" + f.Type + "_" + f.ID);
            go.transform.SetParent(fixturesGroup.transform, false);
            go.transform.localPosition = new Vector3(f.blockX, f.blockY, 0);
            FixtureController fixture = go.AddComponent<FixtureController>();
            fixture.FixtureType = f.Type;
            fixture.FixtureID = f.ID;
            switch (f.Type)
            {
                case Consts.FIXTURE_SPRITES.TELEPORTER:
                    go.AddComponent<FixtureTeleporter>().TeleporterStatus = statuses.GetValueOrDefault(f.ID);
                    break;
                case Consts.FIXTURE_SPRITES.TELEPORTER_SECRET:
                    go.AddComponent<FixtureTeleporter>();
                    break;
                case Consts.FIXTURE_SPRITES.FREEZER:
                    go.AddComponent<FixtureFreezer>();
                    break;
            }
        }
    }

    /// <summary>
    /// Writes what the world's save holds of the level as it is left: each teleporter's status and
    /// place (GameTeleporterData), and the map picture that the planet map shows.
    /// </summary>
    public void SaveWorld()
    {
        int gameID = Globals.DataStoreGeneral.CurrGameID;
        int worldID = Globals.DataStoreGeneral.CurrWorldID;
        Globals.DataStoreDB.TableWriteInit(Consts.DB_INFO.Tables.GameTeleporterData, gameID, worldID);
        foreach (Transform fixture in fixturesGroup.transform)
        {
            if (fixture.GetComponent<FixtureController>().FixtureType == Consts.FIXTURE_SPRITES.TELEPORTER)
            {
                Globals.DataStoreDB.TableWriteData(Consts.DB_INFO.Tables.GameTeleporterData, new DataStoreDB.DataFields.GameTeleporterData
                {
                    TeleporterID = fixture.GetComponent<FixtureController>().FixtureID,
                    TeleporterStatus = fixture.GetComponent<FixtureTeleporter>().TeleporterStatus,
                    TeleporterPosX = (int)fixture.localPosition.x,
                    TeleporterPosY = (int)fixture.localPosition.y
                });
            }
        }
        Globals.DataStoreDB.TableWriteClose(Consts.DB_INFO.Tables.GameTeleporterData);
        Globals.DataStoreDB.WriteMiniMapPNG(gameID, worldID, MiniMapPicture(worldID));
    }

    /// <summary>
    /// The map picture: 5 pixels a cell over the level's size in Consts.LEVELS (the size that the
    /// planet map reads it at); unseen cells are clear, seen ones show their block or the empty
    /// colour.
    /// </summary>
    Texture2D MiniMapPicture(int worldID)
    {
        Vector2 size = Globals.DataStoreGeneral.IsTerratorLevel ? Consts.LEVELS.TERRATOR_LEVEL_SIZE[worldID] : Consts.LEVELS.LEVEL_SIZE[worldID];
        Texture2D tex = new Texture2D((int)size.x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, (int)size.y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, TextureFormat.RGBA32, false);
        Color32[] pixels = new Color32[tex.width * tex.height];
        for (int i = 0; i < pixels.Length; i++)
        {
            Blocks.Cell cell = Globals.Blocks.GetCell(i % tex.width / Consts.MINI_MAP.BLOCK_PIXEL_SIZE, i / tex.width / Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
            if (cell == null || !cell.Seen)
            {
                pixels[i] = Consts.MINI_MAP_COLORS.UNSEEN;
            }
            else if (cell.BlockID == Consts.DB_INFO.NULL_VALUE)
            {
                pixels[i] = Consts.MINI_MAP_COLORS.NO_BLOCK;
            }
            else
            {
                pixels[i] = cell.Minable ? Consts.MINI_MAP_COLORS.BLOCKS_MINABLE[worldID] : Consts.MINI_MAP_COLORS.BLOCKS_UNMINABLE[worldID];
            }
        }
        tex.SetPixels32(pixels);
        return tex;
    }

    public void UnPauseGame()
    {
        Time.timeScale = 1f;
        GamePaused = false;
    }

    /// <summary>
    /// The live game zooms the camera to the HUD zoom slider's value; nothing is drawn here.
    /// </summary>
    public void ZoomLevelChange()
    {
    }
}
