// The groups ConfigManager registers its tables in and loads one at a time; Count is the number of groups.
public enum EnumConfigGroup
{
    Pre,
    Common,
    Hall,
    Match,
    MSDK,
    Count,
}
