/// <summary>
/// One refresh of the mass-ball match: after interval seconds, special and normal balls appear.
/// </summary>
public class MassBallRefreshInfo
{
    public IM.Number interval;
    public uint special;
    public uint normal;
}
