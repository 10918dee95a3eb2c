using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// A named table of records read from and written to a tab-separated text file: the first
    /// line is the title row, each later line one record.
    /// </summary>
    public class CTable
    {
        public string Name { get; private set; }
        protected string[] m_Titles = new string[0];
        private readonly List<CTableRecord> m_Records = new List<CTableRecord>();

        public CTable(string name)
        {
            Name = name;
        }

        public int Count
        {
            get { return m_Records.Count; }
        }

        public CTableRecord this[int index]
        {
            get { return m_Records[index]; }
        }

        public void AddRecord(CTableRecord record)
        {
            m_Records.Add(record);
        }

        /// <summary>
        /// A subclass must override this for ReadTxt to read records, since the result is used at
        /// once with OnReadTxt.
        /// </summary>
        protected virtual CTableRecord NewRecord()
        {
            return null;
        }

        protected virtual void OnTitleReadTxt(CArchiveRecord ar)
        {
            m_Titles = ar.m_Contents;
        }

        protected virtual void OnTitleWriteTxt(CArchiveWriter ar)
        {
            for (int i = 0; i < m_Titles.Length; i++)
            {
                ar.WriteText(m_Titles[i]);
            }
        }

        /// <summary>
        /// Appends the file's records; false when the file could not be read.
        /// </summary>
        public bool ReadTxt(string path)
        {
            // Records are appended to those already held, so reading twice keeps both sets; the
            // titles are replaced by the last file's.
            using (CArchiveReader reader = new CArchiveReader(path))
            {
                if (!reader.IsOk())
                {
                    return false;
                }

                reader.Execute((record, line) =>
                {
                    if (line == 0)
                    {
                        OnTitleReadTxt(record);
                        return;
                    }
                    CTableRecord r = NewRecord();
                    r.OnReadTxt(record);
                    AddRecord(r);
                });
            }
            return true;
        }

        public void WriteTxt(string path)
        {
            CArchiveWriter writer = new CArchiveWriter();
            OnTitleWriteTxt(writer);
            for (int i = 0; i < m_Records.Count; i++)
            {
                // NewLine comes before each record rather than after, so the titles fill the first
                // line and the file ends without a line break.
                writer.NewLine();
                m_Records[i].OnWriteTxt(writer);
            }
            writer.Save(path);
        }
    }
}
