/// <summary>
/// Where the player is: at login, or in the game proper (set once the first scene after login has
/// loaded).
/// </summary>
public enum GameState
{
    Login,
    InGame,
}
