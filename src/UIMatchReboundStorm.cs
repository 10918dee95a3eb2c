/// <summary>
/// The rebound storm HUD (Prefab/GUI/UIMatchReboundStorm): the match HUD as it is, the score of each side.
/// </summary>
public class UIMatchReboundStorm : UIMatch
{
}
