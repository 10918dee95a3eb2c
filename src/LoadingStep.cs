/// <summary>
/// Where the match loading screen is.
/// </summary>
public enum LoadingStep
{
    eInit,
    eLoadingScene,
    eLoadedScene,
    eLoadingPlayers,
    eLoadedPlayers,
    eLoadingUI,
    eLoadedUI,
    eLoadingComplete,
}
