/// <summary>
/// Kinds of local push that ThirdPartManager.SetPush schedules.
/// </summary>
public enum PushType
{
    PT_miuiwin2 = 1,          // first-win reminder: the time is seconds from now
    PT_ExchangerActivity = 2, // one push at a given date and time
    PT_ExchangerDay = 3,      // a push at the same time each day for a week
}
