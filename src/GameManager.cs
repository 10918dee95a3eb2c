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
    // The relay (game) server of the match being played, and the key its link is signed with.
    public ulong gameServerId;
    public string secretKey;

    public void setSecretKey(string key)
    {
        secretKey = key;
    }

    public event Action<GameManagerEvent> onEvent;

    public void PushEvent(GameManagerEvent evt)
    {
        if (onEvent != null)
        {
            onEvent(evt);
        }
    }
}
