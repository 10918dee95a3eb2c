// The commands a player gives: one per button (and the screen touches that move the match on). A skill's
// action_type holds the command it answers, so the values are kept as the skill table writes them.
public enum Command
{
    None = 0,
    Shoot = 1,
    Layup = 2,
    Dunk = 3,
    Pass = 4,
    Block = 5,
    Steal = 6,
    Defense = 7,
    Rebound = 8,
    CrossOver = 9,
    RequireBall = 10,
    RequireAlleyoop = 11,
    Boxout = 12,
    BoxoutTurnRound = 13,
    ReboundingBall = 14,
    Jostle = 15,
    Switch = 16,
    TouchScreen = 17,
    EndShowRule = 18,
}

// A direction relative to a player's facing.
public enum EDirection
{
    eNone,
    eForward,
    eBack,
    eLeft,
    eRight,
}

// Why a command gave no skill.
public enum SkillFailReason
{
    None,
    NoSkill,
    InvalidState,
}
