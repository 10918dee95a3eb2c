/// <summary>
/// The signed-in player. Only what the server list reads is here; the match side adds the rest.
/// </summary>
public class MainPlayer : Singleton<MainPlayer>
{
    public uint Level { get; set; }
}
