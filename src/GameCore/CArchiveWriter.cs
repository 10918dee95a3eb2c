/*
 * Accumulates tab-separated text in memory. Each Write call adds one field, putting a tab before
 * it unless it starts a line, and NewLine ends a record; ToString or Save then yields the whole
 * text.
 */
using System.Globalization;
using System.IO;
using System.Text;

namespace GameCore
{
    /// <summary>
    /// Builds the text CArchiveReader reads: fields joined by tabs, records by line breaks.
    /// </summary>
    public class CArchiveWriter
    {
        private readonly StringBuilder m_Text = new StringBuilder();
        /// <summary>
        /// True until a field is written on the current line; it decides whether Write puts a tab
        /// first.
        /// </summary>
        private bool m_LineStart = true;

        private void Write(string field)
        {
            if (!m_LineStart)
            {
                m_Text.Append('\t');
            }
            m_Text.Append(field);
            m_LineStart = false;
        }

        public void WriteInt(int value) { Write(value.ToString()); }
        public void WriteUint(uint value) { Write(value.ToString()); }
        /// <summary>
        /// The round-trip "R" format with invariant culture keeps the value exact and uses a dot
        /// whatever the machine's locale.
        /// </summary>
        public void WriteDouble(double value) { Write(value.ToString("R", CultureInfo.InvariantCulture)); }
        public void WriteText(string value) { Write(value); }

        public void NewLine()
        {
            // Only NewLine adds CR LF, so the text has no trailing line break unless NewLine is
            // called last.
            m_Text.Append("\r\n");
            m_LineStart = true;
        }

        public override string ToString()
        {
            return m_Text.ToString();
        }

        public void Save(string path)
        {
            File.WriteAllText(path, m_Text.ToString());
        }
    }
}
