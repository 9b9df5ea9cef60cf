/// <summary>
/// Sprite names of the atlases, by atlas.
/// </summary>
public static class UnityAtlasEnums
{
    // Ground border variants are numbered from 1
    public enum Ground { Border_8 = 8 }
}
