/// <summary>
/// 出品等级: one grade of a role, the proficiency it takes and the award pack it gives.
/// </summary>
public class RoleGradeData
{
    public uint id;
    public uint grade;
    public string name;
    public string icon;
    public uint proficiency;
    public uint awardpack_id;
}
