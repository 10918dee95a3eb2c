using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a practise (GameMatch_Practise): the player gets the practise's objectives (tries) to make,
/// each completed or failed as it plays out; the practise is over when no try is left or the clock
/// runs out, and succeeds when at least 'need' tries were made; then the match is over. By default a try is a basket of the player's side: made or missed. Subclasses
/// make other tries, other players and other AI.
/// </summary>
public class PractiseBehaviour
{
    public enum ObjectiveState
    {
        Undone,
        Completed,
        Failed,
    }

    static readonly IM.Number COMPLETE_DELAY = new IM.Number(2);

    public GameMatch_Practise match { get; private set; }
    public MatchView_Practise matchView { get; private set; }
    public uint num_complete;
    public ObjectiveState[] objectives = new ObjectiveState[0];
    public System.Action onOver;
    public bool over { get; private set; }

    public static PractiseBehaviour Create(string name)
    {
        switch (name)
        {
            case "Block": return new PractiseBehaviourBlock();
            case "LayupDunk": return new PractiseBehaviourLayupDunk();
            case "Pass": return new PractiseBehaviourPass();
            case "RuleGuide": return new PractiseBehaviourRuleGuide();
        }
        return new PractiseBehaviour();
    }

    public PractiseConfig practise
    {
        get { return match.practise; }
    }

    // The player's role.
    public Player mainRole
    {
        get { return match.m_homeTeam.members.Find(p => !p.isNPC); }
    }

    public void SetMatch(GameMatch_Practise match)
    {
        this.match = match;
        matchView = GameSystem.Instance.mClient.mCurMatchView as MatchView_Practise;
        OnMatchSetted();
    }

    protected virtual void OnMatchSetted()
    {
        objectives = new ObjectiveState[practise.objectives];
        Debug.LogFormat("Practise {0} \"{1}\": {2} of {3} to make", practise.ID, practise.title, practise.need, practise.objectives);
        ShowSignal();
    }

    // The team that attacks the basket in every try.
    public virtual Team attackTeam
    {
        get { return match.m_homeTeam; }
    }

    public virtual AISystem CreateAISystem(GameMatch match, Player player)
    {
        return new AISystem_Basic(match, player, AIState.Type.eInit, player.m_config.AIID);
    }

    public virtual void OnCreateUIController(UController uiController)
    {
    }

    public virtual bool EnableMatchUI()
    {
        return false;
    }

    public virtual bool EnablePractiseUI()
    {
        return true;
    }

    public virtual bool EnableGoalState()
    {
        return true;
    }

    public virtual void Update(IM.Number deltaTime)
    {
    }

    public virtual void OnGoal(UBasketball ball)
    {
        if (ball.m_actor != null && ball.m_actor.m_team == attackTeam)
        {
            Attempt(true);
        }
    }

    public virtual void OnNoGoal(UBasketball ball)
    {
        if (ball.m_actor != null && ball.m_actor.m_team == attackTeam)
        {
            Attempt(false);
        }
    }

    // The clock ran out: the tries left are failed.
    public virtual void OnTimeUp()
    {
        for (int i = 0; i < objectives.Length; ++i)
        {
            if (objectives[i] == ObjectiveState.Undone)
            {
                objectives[i] = ObjectiveState.Failed;
            }
        }
        ShowSignal();
        Complete();
    }

    // The next try is made (or failed); the last one completes the practise.
    protected void Attempt(bool made)
    {
        int i = System.Array.IndexOf(objectives, ObjectiveState.Undone);
        if (over || i < 0)
        {
            return;
        }
        objectives[i] = made ? ObjectiveState.Completed : ObjectiveState.Failed;
        if (made)
        {
            ++num_complete;
        }
        Debug.LogFormat("Practise try {0} of {1}: {2}, made {3}", i + 1, objectives.Length, objectives[i], num_complete);
        ShowSignal();
        if (i == objectives.Length - 1)
        {
            Complete();
        }
    }

    void ShowSignal()
    {
        if (matchView != null && EnablePractiseUI())
        {
            matchView.SetSignal(objectives);
        }
    }

    protected void Complete()
    {
        if (over)
        {
            return;
        }
        over = true;
        match.StartCoroutine(Step_Complete(num_complete >= practise.need));
    }

    protected IEnumerator Step_Complete(bool success)
    {
        Debug.LogFormat("Practise {0}: {1}, made {2} of {3}", practise.ID, success ? "completed" : "failed", num_complete, objectives.Length);
        if (matchView != null && EnablePractiseUI())
        {
            matchView.ShowIconTip(success);
        }
        yield return new WaitMatchTime(match, COMPLETE_DELAY);
        match.GameOver();
    }
}
