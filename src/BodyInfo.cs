/// <summary>
/// 球员模型数据
/// </summary>
public class BodyInfo
{
    /// <summary>
    /// Public fields with no logic; unset values stay zero or null.
    /// </summary>
    public uint body_id;
    public string type_id;
    public string head_id;
    public uint complexion;
}
