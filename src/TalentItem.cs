/// <summary>
/// Talent item adding name, icon, description texts, a parameter string and a disable condition.
/// </summary>
public class TalentItem : ItemBase
{
    public string name;
    public string icon;
    public string desc;
    public string attr_desc;
    public string use_desc;
    public string special_parameter;
    public int disableCondition;
}
