/*
 * Base for table rows. Every hook does nothing by default, so a subclass overrides only the text
 * or XML readers and writers it needs.
 */
using System;
using System.Xml;

namespace GameCore {
	public abstract class CTableRecord {
		public int Version { get; protected set; }
		protected CTableRecord() {}
		public virtual void OnReadTxt(CArchiveReader ar) {}
		public virtual void OnReadTxt(CArchiveRecord ar) {}
		public virtual void OnWriteTxt(CArchiveWriter ar) {}
		public virtual void OnReadXml(XmlElement element) {}
		public virtual void OnWriteXml(XmlElement element) {}
	}
}
