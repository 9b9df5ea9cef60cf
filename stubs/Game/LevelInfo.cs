// Stand-in for the live level's info: the level size that LevelController.LoadWorld reads from LevelData.
public class LevelInfo
{
    public int levelSizeWidth;
    public int levelSizeHeight;
}
