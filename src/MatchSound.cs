/*
 * Data record linking a sound event and priority to match types, with separate lists of normal and
 * narrator sound items.
 */
using System.Collections.Generic;using telnorix.proto.msg;
using IM;
using USingleton_NET35;

public class MatchSound {
	public class Item {
		public string soundId;
		/// <summary>
		/// Starts at Number.zero unless set.
		/// </summary>
		public Number fLag = Number.zero;
	}
	
	public uint priority;
	public int soundEvent;
	public List<MatchType> matchTypes = new List<MatchType>();
	public List<Item> sounds = new List<Item>();
	public List<Item> narrator_sounds = new List<Item>();
}
