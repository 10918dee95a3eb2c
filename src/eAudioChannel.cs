/// <summary>
/// The AudioManager's channels. Channel_Min to Channel_Max - 1 are made at Init; PlaySound's
/// default channel 1 is the match effects.
/// </summary>
public enum eAudioChannel
{
    Channel_Min = 0,
    Channel_BackGround = 0,
    Channel_MatchEffect = 1,
    Channel_Narrator = 2,
    Channel_Out_Role = 3,
    Channel_UI = 4,
    Channel_Max = 5,
}
