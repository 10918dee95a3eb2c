/// <summary>
/// The servers the client links to: login, platform, the game (relay) server, and the in-process
/// server of offline matches.
/// </summary>
public enum NetworkConnType
{
    eLoginServer,
    ePlatformServer,
    eGameServer,
    eVirtualServer,
}
