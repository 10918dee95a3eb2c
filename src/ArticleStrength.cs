/*
 * Strength data for one position, split into sections that each carry a value, end time and tip
 * icon.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

public class ArticleStrength
{
  public PositionType position;
  public List<Section> sections = new List<Section>();

  public class Section
  {
    public IM.Number end_time;
    public uint section;
    public IM.Number value;
    public string tip_icon;
  }
}
