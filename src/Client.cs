/// <summary>
/// The match side of the client. Only the current match that the network side reads is here, typed
/// dynamic until GameMatch joins the build with the match side.
/// </summary>
public class Client
{
    public dynamic mCurMatch;
}
