// TEMPORARY compile shim; replaced by the real class.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using TMPro; using UnityEngine.EventSystems;

public enum SPRITE_ATLAS { BLOCK_EMIS, BLOCK_EXTRAS3, TILES_FG }
