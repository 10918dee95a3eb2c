/// <summary>
/// Plain record describing one VIP exclusive privilege by its ID, description text and icon.
/// </summary>
public class VipExclusive
{
    public uint priv_id;
    public string desc;
    public string icon;
}
