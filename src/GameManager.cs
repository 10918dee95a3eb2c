using System;

public enum GameManagerEvent
{
    MainPlayeronCheckUpdate,
}

/// <summary>
/// Passes game-wide events to whoever listens.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    public event Action<GameManagerEvent> onEvent;

    public void PushEvent(GameManagerEvent evt)
    {
        if (onEvent != null)
        {
            onEvent(evt);
        }
    }
}
