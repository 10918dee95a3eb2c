using System.Collections.Generic;

/// <summary>
/// The practise table: one PractiseConfig per practise (ID, activity flag), looked up by id on the
/// registered table.
/// </summary>
public class PractiseConfig : ConfigBase
{
    private string name = "Practise";
    private Dictionary<uint, PractiseConfig> configs = new Dictionary<uint, PractiseConfig>();

    public uint ID;
    public string title;
    public uint is_activity;
    // The game mode the practise is played in, and the behaviour that runs it (PractiseBehaviour.Create).
    public uint game_mode;
    public string behaviour;
    // Tries to make, and how many must succeed.
    public uint objectives;
    public uint need;
    // Award id -> amount for completing it.
    public Dictionary<uint, uint> awards;
    public string complete_sound;
    public string failed_sound;

    public PractiseConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    // One row: it registers no file.
    private PractiseConfig(TabRow row)
    {
        ID = row.UInt("ID");
        title = row.Str("title");
        is_activity = row.UInt("is_activity");
        game_mode = row.UInt("game_mode");
        behaviour = row.Str("behaviour");
        objectives = row.UInt("objectives");
        need = row.UInt("need");
        awards = row.UIntMap("awards");
        complete_sound = row.Str("complete_sound");
        failed_sound = row.Str("failed_sound");
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PractiseConfig item = new PractiseConfig(row);
            configs[item.ID] = item;
        }
    }

    /// <summary>
    /// The practise played in a game mode; null when none is.
    /// </summary>
    public PractiseConfig GetConfigByGameMode(uint gameModeId)
    {
        foreach (PractiseConfig item in configs.Values)
        {
            if (item.game_mode == gameModeId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Null when the practise is not in the table.
    /// </summary>
    public PractiseConfig GetConfig(uint id)
    {
        PractiseConfig item;
        configs.TryGetValue(id, out item);
        return item;
    }
}
