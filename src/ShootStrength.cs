/// <summary>
/// How well a player timed his last shot (0 to 1), and the tip shown over him for it.
/// </summary>
public class ShootStrength
{
    static readonly IM.Number PERFECT = new IM.Number(0, 900);
    static readonly IM.Number GOOD = new IM.Number(0, 600);

    public IM.Number strength;

    public string GetShootTipsIcon()
    {
        if (strength >= PERFECT)
        {
            return "gameInterface_tip_perfect";
        }
        if (strength >= GOOD)
        {
            return "gameInterface_tip_good";
        }
        return "gameInterface_tip_shot";
    }
}
