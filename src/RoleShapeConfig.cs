using System.Collections.Generic;

/// <summary>
/// The body and default outfit of each role shape.
/// </summary>
public class RoleShapeConfig : ConfigBase
{
    private string name = "RoleShape";
    private Dictionary<uint, RoleShape> configs = new Dictionary<uint, RoleShape>();

    public RoleShapeConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            RoleShape shape = new RoleShape();
            shape.roleShapeId = CommonFunction.GetUInt(row, "ID");
            shape.height = CommonFunction.GetUInt(row, "height");
            shape.body_id = CommonFunction.GetUInt(row, "body");
            shape.hair_id = CommonFunction.GetUInt(row, "hair");
            shape.upper_id = CommonFunction.GetUInt(row, "upper");
            shape.lower_id = CommonFunction.GetUInt(row, "lower");
            shape.shoes_id = CommonFunction.GetUInt(row, "shoes");
            shape.back_id = CommonFunction.GetUInt(row, "back");
            configs[shape.roleShapeId] = shape;
        }
    }

    /// <summary>
    /// Null for an unknown shape.
    /// </summary>
    public RoleShape GetConfig(uint id)
    {
        RoleShape shape;
        configs.TryGetValue(id, out shape);
        return shape;
    }
}
