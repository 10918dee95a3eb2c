/// <summary>
/// A sent request that waits for its reply: its message id and the frame as sent, to send again after
/// a reconnect.
/// </summary>
public class ResendPack
{
    public uint msgID;
    public object buffer;

    public ResendPack(uint msgID, object buffer)
    {
        this.msgID = msgID;
        this.buffer = buffer;
    }
}
