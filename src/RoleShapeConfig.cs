/*
 * Reads the RoleShape table into a private map from shape id to RoleShape, and GetConfig looks up
 * one shape by that id. Registering the file in the constructor ties each table load to
 * ReadConfig, which rebuilds the map from scratch.
 */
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
        foreach (TabRow row in TabRow.Read(name, text))
        {
            RoleShape shape = new RoleShape();
            shape.roleShapeId = row.UInt("ID");
            shape.height = row.UInt("height");
            shape.body_id = row.UInt("body");
            shape.hair_id = row.UInt("hair");
            shape.upper_id = row.UInt("upper");
            shape.lower_id = row.UInt("lower");
            shape.shoes_id = row.UInt("shoes");
            shape.back_id = row.UInt("back");
            // Rows sharing an ID overwrite each other, so the last such row wins.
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
