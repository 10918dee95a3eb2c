using UnityEngine;

// Settings shared across the game.
public static class GlobalConst
{
    // Tables are read from their text form; a few have no XML reader.
    public static bool IS_READ_TXT_CONFIG = true;
    // The "all hedgings" attribute id of the RoleBase table.
    public const uint ALL_HEDGING_ID = 0;
    public static string PersistentDataPath { get { return Application.persistentDataPath; } }
    public static string GamePlatPath = "Game";
    // Seconds two animation clips blend over when AnimationBlend names no length for the pair.
    public static readonly IM.Number CROSS_FADE_LENGTH = new IM.Number(0, 200);
    // The points of a basket from beyond the arc and from inside it.
    public const int PT_3 = 3;
    public const int PT_2 = 2;
    // Added to a clip's name for its upper-body blend.
    public const string MIXING_TAG = "_mix";
    // Whether the game server checks that clients stay in sync (PvP; set at match begin).
    public static bool IS_SYNC_CHECK = false;
    // The controlled player's ring, and the text colour of a warning over a player.
    public static readonly Color YELLOW = new Color(1f, 252f / 255, 10f / 255, 1f);
    public static readonly Color MATCH_TIP_COLOR_RED = new Color(1f, 60f / 255, 60f / 255, 1f);
}
