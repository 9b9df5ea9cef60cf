// Stand-in for the level's block grid: keeps per cell the block, seen and minable flags and puzzle group that the scripts and the map picture read back; sprites, cracks, items, paths, decals and puzzle resets are not kept, as nothing is drawn or simulated.
using System.Collections.Generic;
using UnityEngine;

public class Blocks : MonoBehaviour
{
    /// <summary>
    /// One grid cell. 255 stands for "none", as in the grid files.
    /// </summary>
    public class Cell
    {
        public int BlockID = Consts.DB_INFO.NULL_VALUE;
        public bool Seen;
        public bool Minable = true;
        public int PuzzleGroupID = Consts.DB_INFO.NULL_VALUE;
    }

    public bool DEVCONSOLE_DEBUG_PHYS_BLOCKS;
    [System.NonSerialized] public Cell[,] Grid = new Cell[0, 0];
    readonly List<Cell> pendingSeen = new List<Cell>();

    void Awake()
    {
        Globals.Blocks = this;
    }

    /// <summary>
    /// Makes an empty grid of the level's size; LevelController.LoadWorld calls it before the
    /// loaders fill it.
    /// </summary>
    public void InitGrid(int width, int height)
    {
        Grid = new Cell[width, height];
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                Grid[x, y] = new Cell();
            }
        }
        pendingSeen.Clear();
    }

    /// <summary>
    /// The cell at x, y, or null outside the grid (the loaders pass 255 for a position a record
    /// did not hold).
    /// </summary>
    public Cell GetCell(int x, int y)
    {
        if (x < 0 || y < 0 || x >= Grid.GetLength(0) || y >= Grid.GetLength(1))
        {
            return null;
        }
        return Grid[x, y];
    }

    public void SetType(int x, int y, int blockID, int physBlockType, int physBlockID, int physBlockEmColorID, int e1, int e2, int e3, int e4, int e5, int eMul, int eJail, int jaxer)
    {
        Cell c = GetCell(x, y);
        if (c == null)
        {
            return;
        }
        c.BlockID = blockID;
    }

    public void SetSprites(int x, int y, int[] sprites)
    {
    }

    public void SetSpritesSingle(int x, int y, int slot, int spriteID)
    {
    }

    public void SetCrackStage(int x, int y, int stage)
    {
    }

    public void SetItem(int x, int y, int itemType, int itemID)
    {
    }

    /// <summary>
    /// refresh asks the live game to redraw the cell and minimap at once; nothing is drawn here.
    /// </summary>
    public void SetSeen(int x, int y, bool seen, bool refresh)
    {
        Cell c = GetCell(x, y);
        if (c == null)
        {
            return;
        }
        c.Seen = seen;
    }

    /// <summary>
    /// Marks the cell to become seen at the next UpdateSeenApply.
    /// </summary>
    public void UpdateSeen(int x, int y)
    {
        Cell c = GetCell(x, y);
        if (c == null)
        {
            return;
        }
        pendingSeen.Add(c);
    }

    public void UpdateSeenApply()
    {
        foreach (Cell c in pendingSeen)
        {
            c.Seen = true;
        }
        pendingSeen.Clear();
    }

    public void SetMinable(int x, int y, bool minable)
    {
        Cell c = GetCell(x, y);
        if (c == null)
        {
            return;
        }
        c.Minable = minable;
    }

    public void SetMagPath(int x, int y, int magPath)
    {
    }

    public void SetDoorPathDecal(int x, int y, int faceID, int rot)
    {
    }

    public void SetNewAreaGroup()
    {
    }

    /// <summary>
    /// Keeps the puzzle cell's puzzle group.
    /// </summary>
    public void SetOrig(int x, int y, int blockID, int physBlockType, int physBlockID, int puzzleGroupID, byte[] sprites)
    {
        Cell c = GetCell(x, y);
        if (c == null)
        {
            return;
        }
        c.PuzzleGroupID = puzzleGroupID;
    }

    /// <summary>
    /// True when a block is there (not mined or empty).
    /// </summary>
    public bool IsVisible(int x, int y)
    {
        Cell c = GetCell(x, y);
        return c != null && c.BlockID != Consts.DB_INFO.NULL_VALUE;
    }

    public bool IsPuzzleArea(int x, int y)
    {
        Cell c = GetCell(x, y);
        return c != null && c.PuzzleGroupID != Consts.DB_INFO.NULL_VALUE;
    }

    /// <summary>
    /// The puzzle group of the cell, 255 outside any puzzle.
    /// </summary>
    public int GetPuzzleAreaGroupID(int x, int y)
    {
        Cell c = GetCell(x, y);
        return c == null ? Consts.DB_INFO.NULL_VALUE : c.PuzzleGroupID;
    }

    /// <summary>
    /// True when a loaded fixture (LevelController.TheFixtures) is anchored on this cell.
    /// </summary>
    public bool IsFixtureMainBlock(int x, int y)
    {
        foreach (LevelController.FixtureData f in Globals.LevelController.TheFixtures)
        {
            if (f.blockX == x && f.blockY == y)
            {
                return true;
            }
        }
        return false;
    }
}
