/// <summary>
/// The rebound storm HUD (Prefab/GUI/UIMatchReboundStorm): the match HUD with the score of each side
/// in three digits.
/// </summary>
public class UIMatchReboundStorm : UIMatch
{
    void Start()
    {
        spritePrefix = "gameInterface_figure_black";
        digitCount = 3;
        leftScoreBoard.Initialize();
        rightScoreBoard.Initialize();
    }
}
