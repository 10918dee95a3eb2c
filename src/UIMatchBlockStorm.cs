using UnityEngine;

/// <summary>
/// The block storm HUD (Prefab/GUI/UIMatchBlockStorm): the match HUD with the player's score, the
/// score of the next star and the stars won (three star sprites, lit or not).
/// </summary>
public class UIMatchBlockStorm : UIMatch
{
    private int m_score;
    private int m_maxScore;
    private int m_starNum;

    public int score
    {
        get { return m_score; }
        set
        {
            m_score = value;
            transform.FindChild("Top/Score/Label").GetComponent<UILabel>().text = value.ToString();
        }
    }

    public int maxScore
    {
        get { return m_maxScore; }
        set
        {
            m_maxScore = value;
            transform.FindChild("Top/Score/Max").GetComponent<UILabel>().text = "/" + value;
        }
    }

    public int starNum
    {
        get { return m_starNum; }
        set
        {
            m_starNum = value;
            for (int i = 1; i <= 3; ++i)
            {
                transform.FindChild("Top/Stars/" + i).GetComponent<UISprite>().spriteName = i <= value ? "gameInterface_star" : "gameInterface_star_gray";
            }
        }
    }
}
