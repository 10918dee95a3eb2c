using System;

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

    // Told the old and the new state when the state changes.
    public static Action<GameSystemSate, GameSystemSate> OnGameSystemSateChange;

    private static GameSystemSate _gameState;

    public static GameSystemSate GameState
    {
        get { return _gameState; }
        set
        {
            GameSystemSate old = _gameState;
            _gameState = value;
            if (old != value && OnGameSystemSateChange != null)
            {
                OnGameSystemSateChange(old, value);
            }
        }
    }
}
