using System;

/// <summary>
/// The game's current stage (hall, loading a match, in a match). Listeners hear each change with the old and the
/// new stage.
/// </summary>
public static class GameSystemSateManager
{
    public enum GameSystemSate
    {
        GAME_STATE_NONE,
        GAME_STATE_LOAD_MATCH,
        GAME_STATE_GAME
    }

    static GameSystemSate _gameState = GameSystemSate.GAME_STATE_NONE;

    public static event Action<GameSystemSate, GameSystemSate> OnGameSystemSateChange;

    public static GameSystemSate GameState
    {
        get { return _gameState; }
        set
        {
            GameSystemSate old = _gameState;
            _gameState = value;
            if (old != value && OnGameSystemSateChange != null)
                OnGameSystemSateChange(old, value);
        }
    }
}
