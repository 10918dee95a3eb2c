/*
 * Plain data holders for ladder levels (score range and icons), seasons (start and end dates split
 * into year, month and day), and win-count rewards mapping uint keys to uint values.
 */
using System.Collections.Generic;

public class LadderLevel
{
    public uint level;
    public string name;
    public uint score_start;
    public uint score_end;
    public string icon;
    public string iconSmall;
}

public class LadderSeason
{
    public uint season;
    public uint startYear;
    public uint startMonth;
    public uint startDay;
    public uint endYear;
    public uint endMonth;
    public uint endDay;
}

public class LadderReward
{
    public uint win_times;
    public uint extra_score;
    public Dictionary<uint, uint> rewards = new Dictionary<uint, uint>();
}
