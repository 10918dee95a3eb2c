/*
 * Describes one attribute type: its symbol, display name, flags, fighting-capacity weight and
 * recommended ids.
 */
using telnorix.proto.msg;
using System.Collections.Generic;

public class AttrNameData {
  public uint id = 0;
  public AttributeType type;
  public string symbol;
  public string name;
  public uint display = 0;
  public uint is_factor = 0;
  public IM.Number fc_weight;
  public List<uint> recommend = new List<uint>();
}
