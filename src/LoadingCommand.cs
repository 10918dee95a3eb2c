/*
 * Wraps an optional load action with an optional readiness predicate; a null action makes Execute
 * do nothing. The two public flags are only stored here.
 */
using System;

public class LoadingCommand
{
    private readonly System.Action m_loadMethod;
    private readonly System.Func<bool> m_predicate;

    public bool m_bDone;
    public bool m_bFinalCmd;

    public LoadingCommand(System.Action loadMethod, bool bFinalCmd = false, Func<bool> predicate = null)
    {
        m_loadMethod = loadMethod;
        m_bFinalCmd = bFinalCmd;
        m_predicate = predicate;
    }

    public void Execute()
    {
        if (m_loadMethod != null)
        {
            m_loadMethod();
        }
    }

    public bool CanExecute()
    {
        // A null predicate counts as always ready.
        return m_predicate == null ? true : m_predicate();
    }
}
