/*
 * A reader for the "Scene" table is registered with ConfigBase. Each time that table is read,
 * ReadConfig empties the dictionary and rebuilds one Scene per row. For each row it parses the
 * opening shows, the audience points and the background tracks out of their text columns.
 * GetConfig then looks scenes up by id.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 比赛场景配置: the scenes of "Scene" by id. openingShows is "showId:seconds:anim&anim|...",
/// audiences is "pointId:prefab&...", bg_sound is "track&track" played every bg_interval
/// seconds.
/// </summary>
public class SceneConfig : ConfigBase
{
    /// <summary>
    /// Keyed by id. A later row with the same id replaces the earlier one.
    /// </summary>
    Dictionary<uint, Scene> scenes = new Dictionary<uint, Scene>();
    string name = "Scene";

    public SceneConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for an unknown scene id.
    /// </summary>
    public Scene GetConfig(uint id)
    {
        Scene scene = null;
        scenes.TryGetValue(id, out scene);
        return scene;
    }

    void ReadConfig(string text)
    {
        // Clearing first makes a reload drop scenes that are no longer in the table.
        scenes.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            Scene scene = new Scene();
            scene.id = row.UInt("id");
            scene.resourceId = row.Str("resourceId");
            // For example, "a:5:x&y|b:2" gives show a lasting 5 with anims x and y, then show b
            // lasting 2 with no anims.
            foreach (string item in row.Str("openingShows").Split('|'))
            {
                string[] parts = item.Split(':');
                // An entry without a colon is skipped, and so is the single empty entry that an
                // empty column splits into.
                if (parts.Length < 2)
                {
                    continue;
                }
                Scene.OpeningShow show = new Scene.OpeningShow();
                show.id = parts[0];
                // A duration that is not a number becomes 0, because TryParse sets its output to 0
                // when it fails.
                uint.TryParse(parts[1], out uint duration);
                show.duration = duration;
                if (parts.Length > 2)
                {
                    show.Anims.AddRange(parts[2].Split('&'));
                }
                scene.openingShows.Add(show);
            }
            // "7:fan" gives pointId 7 and id "fan". An entry with no colon gets an empty id, and a
            // bad number gives pointId 0.
            foreach (string item in row.Strs("audiences"))
            {
                string[] parts = item.Split(':');
                uint.TryParse(parts[0], out uint pointId);
                scene.audiences.Add(new Audience { pointId = pointId, id = parts.Length > 1 ? parts[1] : string.Empty });
            }
            scene.bgSound = new Scene.BgSound();
            scene.bgSound.trackSrc.AddRange(row.Strs("bg_sound"));
            scene.bgSound.interval = row.UInt("bg_interval");
            scenes[scene.id] = scene;
        }
    }
}
