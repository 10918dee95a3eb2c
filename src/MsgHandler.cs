using System.Collections.Generic;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// Hands each received pack to the handlers registered for its message id.
/// </summary>
public class MsgHandler
{
    public delegate void Handle(Pack pack);

    public string m_strId;
    private Dictionary<MsgID, Handle> m_handlers = new Dictionary<MsgID, Handle>();

    /// <summary>
    /// Several handlers may share an id; each is called in the order registered.
    /// </summary>
    public void RegisterHandler(MsgID id, Handle handle)
    {
        Handle old;
        m_handlers.TryGetValue(id, out old);
        m_handlers[id] = old + handle;
    }

    public void UnregisterHandler(MsgID id, Handle handle)
    {
        Handle old;
        if (m_handlers.TryGetValue(id, out old))
        {
            old -= handle;
            if (old == null)
            {
                m_handlers.Remove(id);
            }
            else
            {
                m_handlers[id] = old;
            }
        }
    }

    public void HandleMsg(Pack pack)
    {
        Handle handle;
        if (m_handlers.TryGetValue((MsgID)pack.MessageID, out handle))
        {
            handle(pack);
        }
        else
        {
            Debug.LogWarningFormat("{0}: no handler for message {1}", m_strId, (MsgID)pack.MessageID);
        }
    }
}
