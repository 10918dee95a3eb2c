    /// <summary>
    /// Holds one skill in use at a given level, with the input that triggered it, the matched key
    /// index and the action it is on. Two instances are equal when skill id, action id and matched
    /// key index all agree.
    /// </summary>
    public class SkillInstance
    {
        public SkillAttr skill;
        public uint      level;

        public SkillInput curInput = new SkillInput() { moveDir = EDirection.eNone };
        public int         matchedKeyIdx;

        private SkillAction _curAction;

        public uint curActionId
        {
            get { return curAction.id; }
            // List.Find returns null when no action has this id, so curAction falls back to the
            // first action, and reading curActionId back then gives that action's id rather than
            // the value set.
            set { curAction = skill.actions.Find((action) => { return action.id == value;});}
        }
        
        public SkillAction curAction
        {
            get
            {
                if (_curAction == null)
                {
                    return skill.actions[0];
                }
                else
                {
                    return _curAction;
                }
            }
           
            set { _curAction = value; }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj is SkillInstance)
            {
                SkillInstance skInst = obj as SkillInstance;                
                return skInst.curActionId == curActionId &&
                       skInst.matchedKeyIdx == matchedKeyIdx &&
                       skInst.skill.id == skill.id;
            }
            return base.Equals(obj);
        }

    }
