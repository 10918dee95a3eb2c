/// <summary>
/// The state of the whole game: in a match (GAME_STATE_GAME) or not.
/// </summary>
public static class GameSystemSateManager
{
    public enum GameSystemSate
    {
        GAME_STATE_NONE,
        GAME_STATE_LOAD_MATCH,
        GAME_STATE_GAME,
    }

    public static GameSystemSate GameState { get; set; }
}
