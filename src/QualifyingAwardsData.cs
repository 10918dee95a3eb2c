/// <summary>
/// A qualifying award as the scripts list it (QualifyingAwardsDataList): the grade reached and its award pack.
/// </summary>
public class QualifyingAwardsData
{
    public uint section;
    public uint award_pack;
}
