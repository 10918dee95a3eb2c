/// <summary>
/// The result camera: the match camera lets go and the camera moves along the ending's path of the
/// main role's result, looking at its target, for the ending's time; m_finished is set at the end.
/// </summary>
public class MatchResultCameraControl
{
    public bool m_finished;

    public MatchResultCameraControl(MatchView matchView, SceneView.Ending ending, bool isWin)
    {
        iTweenPath path = isWin ? ending.winPath : ending.losePath;
        matchView.m_cam.enabled = false;
        matchView.m_camFollowPath.Play(path.nodes, isWin ? ending.winLookAt : ending.loseLookAt, ending.time, () => { m_finished = true; });
    }
}
