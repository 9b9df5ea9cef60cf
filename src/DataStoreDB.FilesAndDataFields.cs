/*
 * Prepares the game's folders on disk, copies bundled default data files into the game data
 * folder, and saves and loads per-world minimap PNGs; it also holds small field-encoding helpers
 * and plain data holder classes. CopyData calls SetPaths first, then calls Copyfile for each table
 * and planet, and Copyfile calls CopySingleFile for the base file and, on planet 0, for a second
 * file with "t" appended. GameFullPath and GameDataRelPath are set only by SetPaths, so SetPaths
 * must have run before Copyfile, CopySingleFile or DeleteFile builds a path. File-system errors in
 * folder creation, copying and deleting are caught rather than thrown: each is reported by build
 * tag, stats upload and log together with free drive space. AddField2 appends to theBytes at
 * byteIdx and keeps a pending count of missing values in missing, state shared with the rest of
 * the class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Consts.DB_INFO;

public partial class DataStoreDB : MonoBehaviour
{

    // Utility call to handle easy case nulls to default values
    private void AddField(byte v)
    {
        // A byte equal to NULL_VALUE is not stored as data; AddField2 counts it as a missing
        // value.
        AddField2(v);
    }

    private void AddField(bool v)
    {
        // True is stored as 1, while false becomes NULL_VALUE, so a false is treated like a
        // missing value and folds into a run of them.
        AddField2((byte)(v ? 1 : NULL_VALUE));
    }

    private byte[] buffer = new byte[BUFFER_SIZE];
    private List<FixtureData> fixtureData = new List<FixtureData>();
    /// <summary>
    /// The argument is only the initial capacity, so the list starts empty.
    /// </summary>
    private List<FileStream> fileStreams = new List<FileStream>((int)Tables.NUM_TABLES);

    /// <summary>
    /// Output record buffer filled by AddField2 at byteIdx. There is no bound check, so writing
    /// past 5000 bytes throws IndexOutOfRangeException.
    /// </summary>
    private byte[] theBytes = new byte[5000];

    // Another utility call to convert to the storage format
    private void AddField2(byte b)
    {
        // Runs of missing values are compressed: inputs 7, NULL, NULL, NULL, 9 produce the bytes
        // 7, NULL_VALUE, 3, 9. A run at the very end of a record stays counted in missing and is
        // not written here.
        if (b == NULL_VALUE)
        {
            missing++;
        }
        else
        {
            if (missing > 0)
            {
                // The marker byte is followed by the run length, so a reader can tell a run apart
                // from an ordinary value.
                theBytes[byteIdx++] = NULL_VALUE;
                theBytes[byteIdx++] = missing;
                // The count is reset only after it has been written, so the next run starts from
                // zero.
                missing = 0;
            }
            theBytes[byteIdx++] = b;
        }
    }

    // Even more utility conversion calls
    public float ConvertFloat(string theVal)
    {
        // An empty string gives 0. A null string does not equal "" and goes to float.Parse, which
        // throws. The invariant culture means "1.5" parses the same on every system locale.
        if (theVal == "")
            return 0;
        else
            return float.Parse(theVal, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
    }

    /// <summary>
    /// An empty string gives 0. Unlike ConvertFloat, int.Parse here uses the current culture.
    /// </summary>
    public int ConvertInt(string theVal)
    {
        if (theVal == "")
            return 0;
        else
            return int.Parse(theVal);
    }

    /// <summary>
    /// A couple of static directories that need to exist for the game to work - if player reinstalls they may not exist
    /// </summary>
    public void CreateOurFolders()
    {
        // On Windows the folder from GetAbsolutePathWinMyGames is created before the product
        // folder. Each folder is handled on its own, so a failure is reported and the method still
        // goes on to the next one.
        if (Utils.GetOStype() == OS_TYPES.WINDOWS)
        {
            string path = Utils.GetAbsolutePathWinMyGames();
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ee)
                {
                    Utils.SetBuildTagForExceptionLogging("CreateOurFolders0: " + ee.HResult + "|" + ee.Message + "|" + path + "|" + GetDriveSpace());
                    // The code after TYPE99 identifies which folder step failed: 002 for the first
                    // two, then 003 and 004.
                    Globals.StatsServer.UploadStats("TYPE99|002|" + path + "|" + GetDriveSpace() + "|" + ee.Message);
                    Utils.Log.Write("CreateOurFolders0: " + path + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
                }
            }
        }

        // The product folder is created before GameSaves and GameData, which sit inside it.
        string productPath = Utils.GetAbsolutePathOS(Utils.GetProductName());
        if (!Directory.Exists(productPath))
        {
            try
            {
                Directory.CreateDirectory(productPath);
            }
            catch (Exception ee)
            {
                Utils.SetBuildTagForExceptionLogging("CreateOurFolders1: " + ee.HResult + "|" + ee.Message + "|" + productPath + "|" + GetDriveSpace());
                Globals.StatsServer.UploadStats("TYPE99|002|" + productPath + "|" + GetDriveSpace() + "|" + ee.Message);
                Utils.Log.Write("CreateOurFolders1: " + productPath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
            }
        }

        // Names are joined with the OS path separator, giving for example the product name
        // followed by the separator and "GameSaves".
        string subFolderPath = Utils.GetAbsolutePathOS(Utils.GetProductName() + Utils.GetPathSepOS() + "GameSaves");
        if (!Directory.Exists(subFolderPath))
        {
            try
            {
                Directory.CreateDirectory(subFolderPath);
            }
            catch (Exception ee)
            {
                Utils.SetBuildTagForExceptionLogging("CreateOurFolders2: " + ee.HResult + "|" + ee.Message + "|" + subFolderPath + "|" + GetDriveSpace());
                Globals.StatsServer.UploadStats("TYPE99|003|" + subFolderPath + "|" + GetDriveSpace() + "|" + ee.Message);
                Utils.Log.Write("CreateOurFolders2: " + subFolderPath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
            }
        }

        subFolderPath = Utils.GetAbsolutePathOS(Utils.GetProductName() + Utils.GetPathSepOS() + "GameData");
        if (!Directory.Exists(subFolderPath))
        {
            try
            {
                Directory.CreateDirectory(subFolderPath);
            }
            catch (Exception ee)
            {
                Utils.SetBuildTagForExceptionLogging("CreateOurFolders3: " + ee.HResult + "|" + ee.Message + "|" + subFolderPath + "|" + GetDriveSpace());
                Globals.StatsServer.UploadStats("TYPE99|004|" + subFolderPath + "|" + GetDriveSpace() + "|" + ee.Message);
                Utils.Log.Write("CreateOurFolders3: " + subFolderPath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
            }
        }
    }

    /// <summary>
    /// Resets just the Settings files
    /// </summary> 
    public void ResetSettings()
    {
        // forceReset true with onlyIfMissing false always overwrites the file from the bundled
        // resource. Planet -1 means no "t" variant is copied. It relies on SetPaths having already
        // run.
        Copyfile(Tables.SettingsData, -1, true, false);
    }

    /// <summary>
    /// Resets just the KeyBind File
    /// </summary>
    public void ResetSettingsKeyBind()
    {
        // Same overwrite rule as ResetSettings, applied to the key binding table.
        Copyfile(Tables.SettingsKeyBindData, -1, true, false);
    }

    /// <summary>
    /// Copies the default data files from the bundled resources into the game data folder
    /// </summary>
    public bool CopyData(bool forceReset)
    {
        // CopySingleFile builds its target paths from the fields set here, so this call must come
        // first.
        SetPaths();

        // success starts false, so if no planet's tables are copied, the settings and achievement
        // steps below are all skipped and false is returned.
        bool success = false;
        for (int i = 0; i < Consts.NUM_OF_PLANETS; i ++)
        {
            // In a demo build only planet index 2 is copied; otherwise every planet is. The order
            // reads as (!DEMO) || (DEMO && i == 2).
            if (!Consts.ENV_DEMO || Consts.ENV_DEMO && i == 2)
            {
                // Each break leaves only the planet loop. The false success value then also blocks
                // the settings and achievement copies below.
                success = Copyfile(Tables.EnemySpawnTemplates, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.FixtureData, i, forceReset, false);
                if (!success)
                    break;
                success = Copyfile(Tables.GameGridData, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.GameGridPuzzleResetData, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.GamePhysObjData, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.ItemData, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.ItemWorldCounts, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.LevelData, i, forceReset, false);
                if (!success)
                    break;

                success = Copyfile(Tables.LiquidData, i, forceReset, false);
                if (!success)
                    break;
                success = Copyfile(Tables.SpriteData, i, forceReset, false);
                if (!success)
                    break;
            }
        }

        if (success)
        {
            // These files only ever only written when missing
            success = Copyfile(Tables.SettingsData, -1, forceReset, true);
        }

        if (success)
        {
            // onlyIfMissing is true, so an existing key binding file is kept even when forceReset
            // is set.
            success = Copyfile(Tables.SettingsKeyBindData, -1, forceReset, true);
        }

        if (success)
        {
            // forceReset is false here, so achievements are written only when the file is absent,
            // in every case.
            success = Copyfile(Tables.AchievementData, -1, false, true);
        }

        return success;
    }


    #region Copyfile
    /// <summary>
    /// The bundled resource and the written .dat file share the base name that GetFilePath gives
    /// for the table and planet. On planet 0 a second file with "t" added is also copied, and only
    /// if the first copy succeeded. For example, a base name X gives X.dat and then Xt.dat.
    /// </summary>
    public bool Copyfile(Tables table, int planet, bool forceReset, bool onlyIfMissing)
    {
        bool success = false;

        string fileName = Path.GetFileNameWithoutExtension(GetFilePath(table, -1, planet));
        success = CopySingleFile(fileName, forceReset, onlyIfMissing, table, planet);
        if (success && planet == 0)
        {
            success = CopySingleFile(fileName + "t", forceReset, onlyIfMissing, table, planet);
        }

        return success;
    }

    private bool CopySingleFile(string fileName, bool forceReset, bool onlyIfMissing, Tables table, int planet)
    {
        bool success = true;
        string writePath = GameFullPath + GameDataRelPath + fileName + ".dat";
        // The file is written either on a forced reset that is not limited to missing files, or
        // whenever the target is absent. With forceReset and onlyIfMissing both true and the file
        // present, nothing is written and true is returned.
        if ((forceReset && (!onlyIfMissing)) || (!File.Exists(writePath)))
        {
            // If the resource is not found, textfile is null and reading its bytes throws; the
            // general catch below reports that and returns false.
            TextAsset textfile = Resources.Load("GameData" + Utils.GetPathSepOS() + fileName) as TextAsset;
            try
            {
                File.WriteAllBytes(writePath, textfile.bytes);
            }
            catch (UnauthorizedAccessException ee)
            {
                // This is desperate code to help us work out why some people get these exceptions - checked for users permissions and drive permissions etc, etc
                string waccess = "SAMA_CREATED1";
                // Each assignment marks how far the probe got, so the logged waccess shows which
                // step threw or, if all steps passed, the file's attributes.
                try
                {
                    waccess = "SAMA_CREATED2";
                    FileInfo file = new FileInfo(writePath);
                    waccess = "SAMA_CREATED3";
                    FileAttributes attributes = file.Attributes;
                    waccess = "" + attributes;
                }
                catch (Exception srr)
                {
                    Utils.SetBuildTagForExceptionLogging("CopySingleFile2: " + srr.HResult + "|" + srr.Message + "|" + writePath + "|" + GetDriveSpace());
                    Globals.StatsServer.UploadStats("TYPE99|013|" + writePath + "|" + GetDriveSpace() + "|" + srr.Message);
                    Utils.Log.Write("CopySingleFile2: " + writePath + "|" + GetDriveSpace() + "|" + srr.Message + "|" + srr.HResult);
                }
                Utils.SetBuildTagForExceptionLogging("CopySingleFile1: " + writePath + "|" + GetDriveSpace() + "|" + waccess);
                Globals.StatsServer.UploadStats("TYPE99|012|" + writePath + "|" + GetDriveSpace() + "|" + waccess);
                Utils.Log.Write("CopySingleFile1: " + writePath + "|" + GetDriveSpace() + "|" + waccess);
                success = false;
            }
            catch (Exception ee)
            {
                Utils.SetBuildTagForExceptionLogging("CopySingleFile: " + ee.HResult + "|" + ee.Message + "|" + writePath + "|" + GetDriveSpace());
                Globals.StatsServer.UploadStats("TYPE99|006|" + writePath + "|" + GetDriveSpace() + "|" + ee.Message);
                Utils.Log.Write("CopySingleFile: " + writePath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
                success = false;
            }
            // The record is appended whenever a write was attempted, including a failed one. For
            // example, table 3 on planet 0 appends "3:0:".
            FilesReset += (((int)table) + ":" + planet + ":");
        }

        return success;
    }
    #endregion

    #region Utilities
    /// <summary>
    /// Builds "name;freebytes;" for each drive, such as "C:\;123456;". If reading free space
    /// throws, as it can for a drive that is not ready, the drive name has already been added and
    /// "ERR: message;" follows it.
    /// </summary>
    public string GetDriveSpace()
    {
        string drivespace = "";
        foreach (System.IO.DriveInfo d in System.IO.DriveInfo.GetDrives())
        {
            try
            {
                drivespace += d.Name + ";";
                drivespace += d.AvailableFreeSpace + ";";
            }
            catch (Exception ee)
            {
                drivespace += "ERR: " + ee.Message + ";";
            }
        }

        return drivespace;
    }

    private void SetPaths()
    {
        // Each path ends with the separator, so callers join them by plain concatenation:
        // GameFullPath + GameDataRelPath + name + ".dat".
        GameFullPath = Utils.GetAbsolutePathOS(Utils.GetProductName() + Utils.GetPathSepOS());
        GameDataRelPath = "GameData" + Utils.GetPathSepOS();
        GameSaveRelPath = "GameSaves" + Utils.GetPathSepOS();
    }

    public void DeleteFile(Tables table)
    {
        // Planet -1 is passed, so this builds the path of a table that has no planet variant.
        string fileName = Path.GetFileNameWithoutExtension(GetFilePath(table, -1, -1));
        string writePath = GameFullPath + GameDataRelPath + fileName + ".dat";
        try
        {
            // File.Delete does not throw when the file is already absent. Other failures are
            // reported below and not rethrown.
            File.Delete(writePath);
        }
        catch (Exception ee)
        {
            Utils.SetBuildTagForExceptionLogging("DeleteFile: " + ee.HResult + "|" + ee.Message + "|" + writePath + "|" + GetDriveSpace());
            Globals.StatsServer.UploadStats("TYPE99|005|" + writePath + "|" + GetDriveSpace() + "|" + ee.Message);
            Utils.Log.Write("DeleteFile: " + writePath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
        }

    }

    #endregion

    #region MiniMap
    /// <summary>
    /// The "t" suffix comes from the parameter here, while WriteMiniMapPNG and ReadMiniMapPNG take
    /// it from TerratorLevelIdentifier. Game folder F with world 3 and terratorLevel true checks F,
    /// the separator, then "GameMM_3t.png".
    /// </summary>
    public bool ExistsMiniMapPNG(int gameID, int worldID, bool terratorLevel)
    {
        string terratorSuffix = "";
        if (terratorLevel)
            terratorSuffix = "t";

        return File.Exists(string.Format("{0}{1}{2}_{3}{4}.png", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameMM", worldID, terratorSuffix));
    }

    public void WriteMiniMapPNG(int gameID, int worldID, Texture2D pngData)
    {
        string filePath = string.Format("{0}{1}{2}_{3}{4}.png", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameMM", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
        FileStream fileStream = null;
        // Ensures that only the first failure sets the build tag, while every failure still goes
        // to the log.
        bool errorTagged = false;

        // Keep retrying while the file is locked by another process (sharing violation)
        while (fileStream == null)
        {
            try
            {
                // OpenOrCreate does not truncate an existing file, which is why the length is set
                // after writing.
                fileStream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            }
            catch (Exception ee)
            {
                // Only the low 16 bits of HResult, where the Windows error code sits, are
                // compared. A sharing violation loops and tries again immediately with no delay;
                // any other error logs the failure and stops with fileStream still null.
                if ((ee.HResult & 0xFFFF) != Consts.Misc.ERROR_SHARING_VIOLATION)
                {
                    errorTagged = true;
                    Utils.SetBuildTagForExceptionLogging("WriteMiniMapPNG1: " + ee.HResult + "|" + ee.Message + "|" + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
                    Utils.Log.Write("WriteMiniMapPNG1: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
                    break;
                }
            }
        }

        // A missing texture is logged but does not return early, so an opened stream still reaches
        // the Close below.
        if (pngData == null)
        {
            if (!errorTagged)
            {
                errorTagged = true;
                Utils.SetBuildTagForExceptionLogging("WriteMiniMapPNG2: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
            }
            Utils.Log.Write("WriteMiniMapPNG2: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
        }

        if (fileStream == null)
        {
            if (!errorTagged)
            {
                errorTagged = true;
                Utils.SetBuildTagForExceptionLogging("WriteMiniMapPNG4: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
            }
            Utils.Log.Write("WriteMiniMapPNG4: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
        }

        byte[] pngBytes = null;
        if (pngData != null)
            pngBytes = pngData.EncodeToPNG();
        if (pngBytes == null)
        {
            if (!errorTagged)
            {
                errorTagged = true;
                Utils.SetBuildTagForExceptionLogging("WriteMiniMapPNG3: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
            }
            Utils.Log.Write("WriteMiniMapPNG3: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
        }

        // The bytes are written only when both the stream and the encoded PNG exist, and the file
        // is cut to them, so no bytes of a longer earlier map stay behind. The stream is still
        // closed on every path where it was opened.
        if (fileStream != null && pngBytes != null)
        {
            fileStream.Write(pngBytes, 0, pngBytes.Length);
            fileStream.SetLength(pngBytes.Length);
        }

        if (fileStream != null)
            fileStream.Close();
    }

    public Texture2D ReadMiniMapPNG(int gameID, int worldID)
    {
        string filePath = string.Format("{0}{1}{2}_{3}{4}.png", GetGameFolder(gameID), Utils.GetPathSepOS(), "GameMM", worldID, Globals.DataStoreGeneral.TerratorLevelIdentifier());
        Texture2D texture = null;

        // A missing file returns null, without logging.
        if (File.Exists(filePath))
        {
            FileStream fileStream = null;

            // Keep retrying while the file is locked by another process (sharing violation)
            while (fileStream == null)
            {
                try
                {
                    // The same retry rule as in WriteMiniMapPNG applies. FileShare.None also keeps
                    // writers out while the file is read.
                    fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                }
                catch (Exception ee)
                {
                    if ((ee.HResult & 0xFFFF) != Consts.Misc.ERROR_SHARING_VIOLATION)
                    {
                        Utils.SetBuildTagForExceptionLogging("ReadMiniMapPNG: " + ee.HResult + "|" + ee.Message + "|" + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace());
                        Utils.Log.Write("ReadMiniMapPNG: " + gameID + "|" + worldID + "|" + filePath + "|" + GetDriveSpace() + "|" + ee.Message + "|" + ee.HResult);
                        break;
                    }
                }
            }

            if (fileStream != null)
            {
                // The whole file is read in a single call, with its length cast to int.
                byte[] pngBytes = new byte[fileStream.Length];
                fileStream.Read(pngBytes, 0, (int)fileStream.Length);

                // The initial size follows the world's level size, but LoadImage resizes the
                // texture to the PNG's own dimensions.
                texture = new Texture2D((int)Consts.LEVELS.LEVEL_SIZE[worldID].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, (int)Consts.LEVELS.LEVEL_SIZE[worldID].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE, TextureFormat.RGBA32, false);
                texture.filterMode = FilterMode.Point;
                texture.LoadImage(pngBytes);

                // Example: a full map of 10×8 pixels and a small map of 6×4 give offsets 2 and 2.
                // Columns 2 to 7 of rows 2 to 5 take the small pixels in order, and the rest
                // become UNSEEN. Both sizes use index 0 of the size tables, whatever worldID is.
                if (Globals.GUIController.ComeFromAuraTerratorLevel(worldID))
                {
                    // Centre the smaller level's map inside a full size map, the border shown as unseen
                    int fullWidth = (int)(Consts.LEVELS.LEVEL_SIZE[0].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
                    int fullHeight = (int)(Consts.LEVELS.LEVEL_SIZE[0].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
                    int smallWidth = (int)(Consts.LEVELS.TERRATOR_LEVEL_SIZE[0].x * Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
                    int smallHeight = (int)(Consts.LEVELS.TERRATOR_LEVEL_SIZE[0].y * Consts.MINI_MAP.BLOCK_PIXEL_SIZE);
                    int offsetX = (fullWidth - smallWidth) / 2;
                    int offsetY = (fullHeight - smallHeight) / 2;

                    Color32[] fullPixels = new Color32[fullWidth * fullHeight];
                    Color32[] smallPixels = texture.GetPixels32();
                    int smallIdx = 0;
                    // smallPixels is used in the same row order as fullPixels, so the loaded PNG
                    // must be exactly smallWidth by smallHeight for the pixels to line up.
                    for (int idx = 0; idx < fullPixels.Length; idx++)
                    {
                        int row = idx / fullWidth;
                        int col = idx % fullWidth;
                        if (col < offsetX || col >= offsetX + smallWidth || row < offsetY || row >= offsetY + smallHeight)
                        {
                            fullPixels[idx] = Consts.MINI_MAP_COLORS.UNSEEN;
                        }
                        else
                        {
                            fullPixels[idx] = smallPixels[smallIdx];
                            smallIdx++;
                        }
                    }

                    // A new texture at full size replaces the loaded one. Apply sends the pixels
                    // set by SetPixels32 to the texture.
                    texture = new Texture2D(fullWidth, fullHeight, TextureFormat.RGBA32, false);
                    texture.filterMode = FilterMode.Point;
                    texture.SetPixels32(fullPixels);
                    texture.Apply();
                }

                // The stream is closed only on the path where it was opened.
                fileStream.Close();
            }
        }

        return texture;
    }
    #endregion

    public partial class DataFields
    {
        #region ItemWorldCounts
        /// <summary>
        /// Item type and ID pair with a total count, one row of the ItemWorldCounts table.
        /// </summary>
        public class ItemWorldCountsData
        {
            public int ItemType;
            public int ItemID;
            public int Total;
        }
        #endregion
        #region LevelData
        /// <summary>
        /// Colours are kept as strings, each paired with a float intensity. ConvertFloat and
        /// ConvertInt turn empty text into 0.
        /// </summary>
        public class LevelData
        {
            public int LevelWidth;
            public int LevelHeight;
            public float StartPosX;
            public float StartPosY;
            public string ColorBackgroundSpot;
            public float ColorBackgroundSpotIntensity;
            public string ColorPlayerSpot;
            public float ColorPlayerSpotIntensity;
            public string ColorPlayerSpotEnh;
            public float ColorPlayerSpotEnhIntensity;
            public string ColorPlayerSpotClose;
            public float ColorPlayerSpotCloseIntensity;
            public string ColorAmbient;
        }
        #endregion

        #region LiquidData
        /// <summary>
        /// Position and size of one liquid area, identified by type and ID.
        /// </summary>
        public class LiquidData
        {
            public int LiquidType;
            public int LiquidID;
            public float LiquidPosX;
            public float LiquidPosY;
            public float LiquidWidth;
            public float LiquidHeight;
        }
        #endregion


        #region GameWorldDataCompact
        /// <summary>
        /// Every property is nullable, so an unset value can be told apart from zero or false.
        /// </summary>
        public class GameWorldData
        {
            public float? SpawnPosX { get; set; }
            public float? SpawnPosY { get; set; }
            public bool? Visited { get; set; }
            public bool? SeenTerrator { get; set; }
            public bool? MsgFirstLiquid { get; set; }
            public int? TerratorsKilled { get; set; }
            public int? TerratorSpawns { get; set; }
            public bool? KilledDuringBossFight { get; set; }
            public int? CurrentTeleport { get; set; }
        }
        #endregion

        #region ItemData
        /// <summary>
        /// Light and particle colours are held as strings, with one float intensity for the light.
        /// </summary>
        public class ItemData
        {
            public int ItemType;
            public int ItemID;
            public string LightColor;
            public float LightColorIntensity;
            public string Particle1StartColor;
            public string Particle1EndColor;
            public string Particle2StartColor;
            public string Particle2EndColor;

        }
        #endregion

        #region ChestData
        /// <summary>
        /// Item type and ID with an int allocation value.
        /// </summary>
        public class ChestData
        {
            public int ItemType;
            public int ItemID;
            public int Allocated;
        }
        #endregion
        #region AchievementData

        /// <summary>
        /// Unlock state, unlock time and sent-to-Steam state are all held as ints.
        /// </summary>
        public class AchievementData
        {
            public int AchievementID;
            public int AchievementUnlocked;
            public int AchievementUnlockTime;
            public int AchievementSentToSteam;
        }
        #endregion
        #region EnemySpawnTemplates 

        public class EnemySpawnTemplates
        {
            /// <summary>
            /// The template ID is a byte, while the other fields are ints or floats.
            /// </summary>
            public byte EnemySpawnTemplateID;
            public int EnemySpawnType;
            public int EnemySpawnWeight;
            public int EnemysCurrentlySpawned;
            /// <summary>
            /// The multiplier defaults to 1, not 0, so a newly created template does not scale the
            /// spawns down to nothing.
            /// </summary>
            public float EnemySpawnMultiplier = 1;
            public float timeLastEnemyKilled;
        }

        #endregion

        #region GameData
        public partial class GameData
        {
            /// <summary>
            /// Nullable like GameWorldData, so a field never set stays null rather than taking the
            /// type's default value.
            /// </summary>
            public int? Created { get; set; }
            public int? LastPlayed { get; set; }
            public int? CurrBlockAccessLevel { get; set; }
            public int? BackPackOpen { get; set; }
            public int? MessagesOpen { get; set; }
            public float? PlayTime { get; set; }
            public int? CurrEnergy { get; set; }
            public int? CurrPrimaryGun { get; set; }
            public int? CurrSecondaryGun { get; set; }
            public int? NumRansomItemsToGet { get; set; }
            public int? NumRansomItemsGot { get; set; }
            public float? MiniMapScale { get; set; }
            public float? MiniMapX { get; set; }
            public float? MiniMapY { get; set; }
            public float? StatsShipTime { get; set; }
            public int? HUDTabGroup { get; set; }
            public bool? MsgFirstBackpackFull { get; set; }
            public bool? MsgFirstLowHealth { get; set; }
            public bool? MsgFirstLowOxygen { get; set; }
            public bool? MsgFirstMiningMadness { get; set; }
            public bool? MsgFirstOutOfFuel { get; set; }
            public bool? MsgFirstStuckInWeb { get; set; }
            public bool? MsgFirstHitTerrator { get; set; }
            public bool? MsgFirstSeenTerrator { get; set; }
            public int? TotalValueItemFound { get; set; }
            public bool? MsgFirstInPuzzleRoom { get; set; }
            public bool? MsgFirstPuzzleComplete { get; set; }
            public bool? InfoBoxTeleporterIssued { get; set; }
            public bool? InfoBoxItemOxygenStationIssued { get; set; }
            public bool? InfoBoxPhysBlockIssued { get; set; }
            public bool? InfoBoxPuzzleResetIssued { get; set; }
            public int? DifficultyLevel { get; set; }
            public bool? InfoBoxItemDoorButtonIssued { get; set; }
            public bool? InfoBoxItemTeleporterIssued { get; set; }
            public bool? InfoBoxItemPuzzleChestIssued { get; set; }
            public bool? InfoBoxItemGraveIssued { get; set; }
            public bool? InfoBoxDoorZapIssued { get; set; }
            public bool? InfoBoxItemPortalIssued { get; set; }
            /// <summary>
            /// GameName is the only reference-type property here; it is null until it is set.
            /// </summary>
            public string GameName { get; set; }
            public bool? MsgFirstPuzzleCompleteTerrator { get; set; }
            public bool? MsgFirstGetWowium { get; set; }
            public bool? MsgFirstTerratorWarningAura { get; set; }
            public bool? MsgFirstTerratorWarningTartarus { get; set; }
            public bool? MsgFirstTerratorWarningMetis { get; set; }
            public bool? MsgFirstTerratorWarningLelantos { get; set; }
            public bool? MsgFirstSale { get; set; }
            public int? Finished { get; set; }
            public int? AuraTeleportedFrom { get; set; }
            public int? DevInfoOpen { get; set; }
            public bool? PanelInventoryLocked { get; set; }
            public bool? PanelCustomizationLocked { get; set; }
            public int? TutorialStage { get; set; }
            public bool? TutorialFirstStage00Message00 { get; set; }
            public bool? TutorialFirstStage00Message01 { get; set; }
            public bool? TutorialFirstStage00Message02 { get; set; }
            public bool? TutorialFirstStage00Message03 { get; set; }
            public bool? TutorialFirstStage00Message04 { get; set; }
            public bool? TutorialFirstStage00Message05 { get; set; }
            public bool? TutorialFirstStage00Message06 { get; set; }
            public bool? TutorialFirstStage00Message07 { get; set; }
            public bool? TutorialFirstStage00Message08 { get; set; }
            public bool? TutorialFirstStage00Message09 { get; set; }
            public bool? TutorialFirstStage01Message00 { get; set; }
            public bool? TutorialFirstStage01Message01 { get; set; }
            public bool? TutorialFirstStage01Message02 { get; set; }
            public bool? TutorialFirstStage01Message03 { get; set; }
            public bool? TutorialFirstStage01Message04 { get; set; }
            public bool? TutorialFirstStage01Message05 { get; set; }
            public bool? TutorialFirstStage01Message06 { get; set; }
            public bool? TutorialFirstStage01Message07 { get; set; }
            public bool? TutorialFirstStage01Message08 { get; set; }
            public bool? TutorialFirstStage01Message09 { get; set; }
            public bool? TutorialFirstStage01Message10 { get; set; }
            public bool? TutorialFirstStage01Message11 { get; set; }
            public bool? TutorialFirstStage01Message12 { get; set; }
            public bool? TutorialFirstMessageScreen { get; set; }
            public bool? TutorialWasShown { get; set; }
            public bool? MsgFirstCantMine { get; set; }
            public bool? MiniMapFollow { get; set; }
            public float? MiniMapStaticPosX { get; set; }
            public float? MiniMapStaticPosY { get; set; }
            public bool? MiniMapIconsPuzzles { get; set; }
            public bool? MiniMapIconsPortals { get; set; }
            public bool? MiniMapIconsItems { get; set; }
            public int? MiniMapMetisIconsItems1Type { get; set; }
            public int? MiniMapMetisIconsItems1ID { get; set; }
            public int? MiniMapMetisIconsItems2Type { get; set; }
            public int? MiniMapMetisIconsItems2ID { get; set; }
            public int? MiniMapMetisIconsItems3Type { get; set; }
            public int? MiniMapMetisIconsItems3ID { get; set; }
            public int? MiniMapTartarusIconsItems1Type { get; set; }
            public int? MiniMapTartarusIconsItems1ID { get; set; }
            public int? MiniMapTartarusIconsItems2Type { get; set; }
            public int? MiniMapTartarusIconsItems2ID { get; set; }
            public int? MiniMapTartarusIconsItems3Type { get; set; }
            public int? MiniMapTartarusIconsItems3ID { get; set; }
            public int? MiniMapLelantosIconsItems1Type { get; set; }
            public int? MiniMapLelantosIconsItems1ID { get; set; }
            public int? MiniMapLelantosIconsItems2Type { get; set; }
            public int? MiniMapLelantosIconsItems2ID { get; set; }
            public int? MiniMapLelantosIconsItems3Type { get; set; }
            public int? MiniMapLelantosIconsItems3ID { get; set; }
            public int? MiniMapAuraIconsItems1Type { get; set; }
            public int? MiniMapAuraIconsItems1ID { get; set; }
            public int? MiniMapAuraIconsItems2Type { get; set; }
            public int? MiniMapAuraIconsItems2ID { get; set; }
            public int? MiniMapAuraIconsItems3Type { get; set; }
            public int? MiniMapAuraIconsItems3ID { get; set; }
            /// <summary>
            /// Flags in the MsgPirateNag group, one group per planet name, each held as a nullable
            /// bool.
            /// </summary>
            public bool? MsgPirateNag00 { get; set; }
            public bool? MsgPirateNag01 { get; set; }
            public bool? MsgPirateNag02 { get; set; }
            public bool? MsgPirateNag03 { get; set; }
            public bool? MsgPirateNag04 { get; set; }
            public bool? MsgPirateNag05 { get; set; }
            public bool? MsgPirateNagMetis00 { get; set; }
            public bool? MsgPirateNagMetis01 { get; set; }
            public bool? MsgPirateNagMetis02 { get; set; }
            public bool? MsgPirateNagMetis03 { get; set; }
            public bool? MsgPirateNagMetis04 { get; set; }

            public bool? MsgPirateNagTartarus00 { get; set; }
            public bool? MsgPirateNagTartarus01 { get; set; }
            public bool? MsgPirateNagTartarus02 { get; set; }
            public bool? MsgPirateNagTartarus03 { get; set; }
            public bool? MsgPirateNagTartarus04 { get; set; }
            public bool? MsgPirateNagTartarus05 { get; set; }
            public bool? MsgPirateNagTartarus06 { get; set; }

            public bool? MsgPirateNagLelantos00 { get; set; }
            public bool? MsgPirateNagLelantos01 { get; set; }
            public bool? MsgPirateNagLelantos02 { get; set; }
            public bool? MsgPirateNagLelantos03 { get; set; }
            public bool? MsgPirateNagLelantos04 { get; set; }
            public bool? MsgPirateNagLelantos05 { get; set; }
        }
        #endregion
    }
}
