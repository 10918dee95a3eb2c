/// <summary>
/// A time-limited recharge offer of the player: the recharge row's id, whether he bought it, and the seconds it
/// still runs (counted down by the recharge window).
/// </summary>
public class RechargeLimitedData
{
    public uint id;
    public bool recharged;
    public uint expire;
}
