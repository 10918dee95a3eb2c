using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One ball on the conveyor of the storm modes (Prefab/GUI/BallConveyor): the balls waiting their turn,
/// first to be played in front. The conveyor is one at a time, so its row is kept statically: the
/// prefab's ball (firstBall) is the pattern each new ball is copied from.
/// </summary>
public class ConveyorBall : MonoBehaviour
{
    public static ConveyorBall firstBall;
    private static List<ConveyorBall> s_balls = new List<ConveyorBall>();
    private const float GAP = 60f;

    public static void AddNewBall(bool special)
    {
        GameObject go = Object.Instantiate(firstBall.gameObject) as GameObject;
        go.transform.parent = firstBall.transform.parent;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        ConveyorBall ball = go.AddMissingComponent<ConveyorBall>();
        ball.GetComponent<UISprite>().spriteName = special ? "gameInterface_ball_special" : "gameInterface_ball";
        s_balls.Add(ball);
        Lay();
    }

    // The front ball is played: it leaves the conveyor and the others move up.
    public static void DestroyFront()
    {
        if (s_balls.Count == 0)
        {
            return;
        }
        NGUITools.Destroy(s_balls[0].gameObject);
        s_balls.RemoveAt(0);
        Lay();
    }

    public static void Clear()
    {
        foreach (ConveyorBall ball in s_balls)
        {
            if (ball != null)
            {
                NGUITools.Destroy(ball.gameObject);
            }
        }
        s_balls.Clear();
    }

    // The balls are named 1, 2... from the front, as they are laid out.
    private static void Lay()
    {
        for (int i = 0; i < s_balls.Count; ++i)
        {
            s_balls[i].name = (i + 1).ToString();
            s_balls[i].transform.localPosition = firstBall.transform.localPosition + new Vector3(GAP * i, 0f, 0f);
        }
    }
}
