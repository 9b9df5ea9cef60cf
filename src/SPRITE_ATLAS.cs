/// <summary>
/// The sprite atlases, in the order of Consts' ATLAS_SIZE and BLOCK_SPRITE_SIZE tables.
/// </summary>
public enum SPRITE_ATLAS { TILES_FG, BLOCK_EMIS, BLOCK_EXTRAS3 }
