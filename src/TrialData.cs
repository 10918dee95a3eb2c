/*
 * Plain record for one trial entry: display text, an icon, a score, linked IDs, an award ID and a
 * progress-display flag that defaults to shown.
 */
using System.Collections.Generic;

public class TrialData
{
    public uint index = 0;
    public uint id = 0;
    public string icon = null;
    public string activity;
    public string title;
    public uint score = 0;
    public List<uint> link = new List<uint>();
    public uint award_id = 0;
    public short showProgress = 1; // 是否展示进度，1展示，0不展示
}
