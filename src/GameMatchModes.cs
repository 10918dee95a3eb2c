// The special match types the factory builds. Their own rules (storms, mass ball, zones, points,
// bull fight, practices) are not here yet: each is a match of its type with the common flow only.

public class GameMatch_BlockStorm : GameMatch
{
    public GameMatch_BlockStorm(Config config) : base(config) { }
}

public class GameMatch_ReboundStorm : GameMatch
{
    // The player who shoots for the others to rebound.
    public Player m_shooter;

    public GameMatch_ReboundStorm(Config config) : base(config) { }
}

public class GameMatch_MassBall : GameMatch
{
    public GameMatch_MassBall(Config config) : base(config) { }
}

public class GameMatch_GrabZone : GameMatch
{
    public GameMatch_GrabZone(Config config) : base(config) { }
}

public class GameMatch_GrabPoint : GameMatch
{
    public GameMatch_GrabPoint(Config config) : base(config) { }
}

public class GameMatch_BullFight : GameMatch
{
    public GameMatch_BullFight(Config config) : base(config) { }
}

public class GameMatch_FreePractice : GameMatch
{
    public GameMatch_FreePractice(Config config) : base(config) { }
}

// A practice: its behaviour counts the goals the practice asked for.
public class GameMatch_Practise : GameMatch
{
    public PractiseBehaviour practise_behaviour = new PractiseBehaviour();

    public GameMatch_Practise(Config config) : base(config) { }
}

public class PractiseBehaviour
{
    public uint num_complete;
}
