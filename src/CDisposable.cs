using System;

/// <summary>
/// Base of the network buffers and packs: Dispose runs OnDispose once.
/// </summary>
public abstract class CDisposable : IDisposable
{
    private bool m_disposed = false;

    public void Dispose()
    {
        if (m_disposed)
        {
            return;
        }
        m_disposed = true;
        OnDispose(true);
    }

    protected virtual void OnDispose(bool disposing)
    {
    }
}
