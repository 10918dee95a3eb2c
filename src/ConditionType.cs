// The kind of a function's unlock condition (the type column of the function condition table).
public enum ConditionType
{
    None = 0,
}
