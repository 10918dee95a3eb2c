using System;
using System.Collections.Generic;

/// <summary>
/// What a guided player does during a tutorial step.
/// </summary>
public enum PractiseStepBehaviourType
{
    Face2Mate,
    PickRun2Target,
    PickBall,
    Run2Basket,
    Layup,
    Dunk,
    Shoot,
    Run2WayPoint,
    Defense,
    RequireBall,
    Pass,
    Block,
    Rebound,
}

public class PractiseStepBehaviour
{
    public PractiseStepBehaviourType type;
}

/// <summary>
/// A tutorial step: the tip shown, what ends it, the step that follows (0 ends the tutorial) and one
/// behaviour per guided player, by the player's index.
/// </summary>
public class PractiseStep
{
    public uint ID;
    public uint next;
    public string tip;
    // What the player does to end the step: an action event of his (Pass, RequireBall, Block,
    // Rebound, Steal...), Goal (a basket of his) or Hold (he has the ball).
    public string complete;
    public List<PractiseStepBehaviour> behaviours = new List<PractiseStepBehaviour>();
}

/// <summary>
/// 练习步骤配置: the steps of the rules tutorial, "PractiseRuleStep" in file order. behaviours is
/// "Type&Type" by player index.
/// </summary>
public class PractiseStepConfig : ConfigBase
{
    List<PractiseStep> ruleSteps = new List<PractiseStep>();
    string name = "PractiseRuleStep";

    public PractiseStepConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null when the tutorial has no step.
    /// </summary>
    public PractiseStep GetRuleFirstStep()
    {
        return ruleSteps.Count > 0 ? ruleSteps[0] : null;
    }

    /// <summary>
    /// null for an unknown step id.
    /// </summary>
    public PractiseStep GetRuleStep(uint ID)
    {
        return ruleSteps.Find(x => x.ID == ID);
    }

    /// <summary>
    /// A behaviour name that is not a PractiseStepBehaviourType throws.
    /// </summary>
    void ReadConfig(string text)
    {
        ruleSteps.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PractiseStep step = new PractiseStep();
            step.ID = row.UInt("ID");
            step.next = row.UInt("next");
            step.tip = row.Str("tip");
            step.complete = row.Str("complete");
            foreach (string type in row.Strs("behaviours"))
            {
                step.behaviours.Add(new PractiseStepBehaviour { type = (PractiseStepBehaviourType)Enum.Parse(typeof(PractiseStepBehaviourType), type) });
            }
            ruleSteps.Add(step);
        }
    }
}
