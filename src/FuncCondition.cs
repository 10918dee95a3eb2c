/*
 * Holds a named function's lock and unlock tips and its conditions, stored as separate lists of
 * types and string parameters.
 */
using UnityEngine;
using System.Collections.Generic;

public class FuncCondition
{

    public string name;

    public string lockTip;

    public string unlockTip;

    public List<ConditionType> conditionTypes = new List<ConditionType>();

    public List<string> conditionParams = new List<string>();
}
