using System.Collections.Generic;

/// <summary>
/// A client link to one server: it connects, sends the bytes its parent framed, hands received packs
/// to the parent in Update and keeps the requests that wait for a reply (MsgCouplingConfig).
/// </summary>
public interface IClientSocket
{
    IClientSocketParent parent { set; }
    void Connect(string host, int port, ulong conv = 0);
    bool IsConnected();
    bool IsConnecting();
    void Update(float deltaTime);
    void Close();
    void OnSend(ResendPack pack);
    void FlushResent();
    void UpdateAck(Pack respPack);
    void SendPack(byte[] bytes, int size = 0);
}

/// <summary>
/// The owner of a socket: it is told of the link's events, cuts received bytes into packs and takes
/// the packs in.
/// </summary>
public interface IClientSocketParent
{
    string name { get; }
    void OnConnected();
    void OnConnectFailed();
    void OnDisconnected();
    List<Pack> DecodeBuffer(byte[] buffer, int size);
    void AddRecvPacks(Queue<Pack> packs);
}
