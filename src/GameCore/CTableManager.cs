/*
 * Keeps a single dictionary of tables keyed by name, shared by the whole process, so every
 * CTableManager instance reads the same map. A missing key throws through the indexer but gives
 * null through GetReference.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameCore {
	public class CTableManager : IEnumerable {
		protected static Dictionary<string, CTable> m_TableList = new Dictionary<string, CTable>();
		public static int Count { get { return m_TableList.Count; } }

		public IEnumerator GetEnumerator() {
			// Yields KeyValuePair<string, CTable> entries, not bare tables.
			return m_TableList.GetEnumerator();
		}

		public CTable this[string key] {
			get { return m_TableList[key]; }
			// Adds the name if it is new, or replaces the existing table under that name.
			set { m_TableList[key] = value; }
		}

		public static Dictionary<string, CTable>.KeyCollection Keys { get { return m_TableList.Keys; } }
		public static Dictionary<string, CTable>.ValueCollection Values { get { return m_TableList.Values; } }

		public static void ForEach(Action<string, CTable> callback) {
			foreach (KeyValuePair<string, CTable> pair in m_TableList) {
				callback(pair.Key, pair.Value);
			}
		}

		// The first table the callback accepts, or null.
		public static CTable Find(Predicate<CTable> callback) {
			// Checks tables in dictionary order, which is not insertion order.
			foreach (CTable table in m_TableList.Values) {
				if (callback(table)) {
					return table;
				}
			}
			return null;
		}

		public static CTable GetReference(string name) {
			CTable table = null;
			m_TableList.TryGetValue(name, out table);
			return table;
		}

		public static void Clear() {
			m_TableList.Clear();
		}
	}
}
