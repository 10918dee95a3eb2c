/// <summary>
/// The game's voice engine holder: made once on first use and kept across scenes. The voice engine itself is off in
/// this client (GCloudVoiceManager answers every call at once), so it only has to exist.
/// </summary>
public class GVoiceMgr : MonoSingleton<GVoiceMgr>
{
}
