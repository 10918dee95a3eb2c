/*
 * Splits tab-separated text, loaded through CSyncLoader.LoadString, into rows of string fields.
 * CArchiveReader.Execute reads the text line by line, stores each split row in m_Rows, and passes
 * it to a callback as a CArchiveRecord along with its zero-based line number. A record offers
 * getters by index and a cursor-based Read family that advances m_SeekIndex before each read. Once
 * Execute has run, the reader's lookups work on the stored rows, and Dispose frees only the string
 * reader.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

namespace GameCore
{
    public class CArchiveRecord
    {
        public CArchiveRecord(string[] content)
        {
            m_Contents = content;
            // Setting the cursor to -1 makes the first Read call land on field 0.
            ResetSeek();
        }

        public int GetCount()
        {
            if (m_Contents != null)
                return m_Contents.Length;

            return 0;
        }

        public int GetInt(int index)
        {
            int value = 0;
            // A failed parse leaves value at 0, so bad text reads as 0; an index past the end
            // throws from the array access instead.
            int.TryParse(m_Contents[index], out value);
            return value;
        }

        public uint GetUint(int index)
        {
            uint value = 0;
            uint.TryParse(m_Contents[index], out value);
            return value;
        }

        public float GetFloat(int index)
        {
            float value = 0;
            float.TryParse(m_Contents[index], out value);
            return value;
        }

        public double GetDouble(int index)
        {
            double value = 0;
            double.TryParse(m_Contents[index], out value);
            return value;
        }

        public string GetText(int index)
        {
            return m_Contents[index];
        }
        public Vector2 GetVector2(int index)
        {
            Vector2 value = new Vector2();
            // Vectors are stored as "x|y": "1.5|2" gives (1.5, 2); with fewer than two parts the
            // result stays (0, 0), and parts after the second are ignored.
            string[] v = m_Contents[index].Split('|');

            if (v.Length >= 2)
            {
                float.TryParse(v[0], out value.x);
                float.TryParse(v[1], out value.y);
            }
            return value;
        }

        public void ResetSeek()
        {
            m_SeekIndex = -1;
        }

        public int ReadInt()
        {
            // Pre-increment: after ResetSeek the first ReadInt reads field 0 and the next reads
            // field 1.
            m_SeekIndex++;
            return GetInt(m_SeekIndex);
        }

        public uint ReadUint()
        {
            m_SeekIndex++;
            return GetUint(m_SeekIndex);
        }

        public float ReadFloat()
        {
            m_SeekIndex++;
            return GetFloat(m_SeekIndex);
        }

        public double ReadDouble()
        {
            m_SeekIndex++;
            return GetDouble(m_SeekIndex);
        }

        public string ReadText()
        {
            m_SeekIndex++;
            return GetText(m_SeekIndex);
        }

        public Vector2 ReadVector2()
        {
            m_SeekIndex++;
            return GetVector2(m_SeekIndex);
        }

        public string[] m_Contents;
        public int m_SeekIndex;
    }

    public class CArchiveReader : IDisposable
    {
        public CArchiveReader(string path)
        {
            Open(path);   
        }

        public int ValueCount
        {
            get
            {
                // Counts every line as having FieldCount fields, e.g. 3 lines of 4 fields gives
                // 12.
                return m_LineCount * m_FieldCount;
            }
        }

        public int LineCount
        {
            get
            {
                return m_LineCount;
            }
        }

        public int FieldCount
        {
            get
            {
                return m_FieldCount;
            }
        }

        public bool IsOk()
        {
            return m_Reader != null;
        }

        void Open(string path)
        {
            // Null or empty content leaves m_Reader null, which IsOk reports as false.
            string content = CSyncLoader.LoadString(path);

            if (!string.IsNullOrEmpty(content))
            {
                m_Reader = new StringReader(content);
            }
        }

        //遍历表格,从void out_function(参数1,参数2) 参数1=CArchiveRecord表格的每行数据,参数2=表格的行数(从0开始)
        public void Execute(Action<CArchiveRecord, int> onRecord)
        {
            m_LineCount = 0;

            if (onRecord == null) 
                return;
            
            // Peek returns -1 once the whole string has been consumed.
            while (m_Reader.Peek() != -1) 
            {
                string x = m_Reader.ReadLine();

                char[] tabs = new char[]{'\t'};
                string[] linearray = x.Split(tabs);
                
                // The field count comes from the first line, the title row; later rows may be
                // shorter or longer, which GetDataByRowAndCol's bounds check absorbs.
                if (m_LineCount == 0) 
                    m_FieldCount = linearray.Length;
                m_Rows.Add(linearray);

                // The record wraps the same array that was just stored in m_Rows.
                onRecord(new CArchiveRecord(linearray), m_LineCount);

                m_LineCount++;

            }
        }

        //关闭文件
        public void Close()
        {
            Dispose();
        }

        //数据加载完之后关闭文件以释放资源
        public void Dispose()
        {
            if (m_Reader != null) 
            {
                // Setting the reader to null turns a second Close or Dispose into a no-op.
                m_Reader.Dispose();
                m_Reader.Close();
                m_Reader = null;
            }
        }

        // Rows counted from the title row (row 0); empty where the row or column is missing.
        public string GetDataByRowAndCol(int nRow, int nCol)
        {
            if (nRow < 0 || nRow >= m_Rows.Count || nCol < 0 || nCol >= m_Rows[nRow].Length)
                return string.Empty;
            return m_Rows[nRow][nCol];
        }

        // The row whose first column is the id, the column the title row names.
        public string GetDataByIdAndName(int nId, string strName)
        {
            // An unknown name gives column -1, which GetDataByRowAndCol turns into an empty
            // string.
            int nCol = m_Rows.Count > 0 ? Array.IndexOf(m_Rows[0], strName) : -1;
            for (int nRow = 1; nRow < m_Rows.Count; nRow++)
            {
                // Ids are compared as text, so "07" does not match 7; the first matching row wins.
                if (m_Rows[nRow][0] == nId.ToString())
                    return GetDataByRowAndCol(nRow, nCol);
            }
            return string.Empty;
        }

        public string GetText(int index)
        {
            // The flat index runs row by row and includes the title row: with 4 fields, index 9 is
            // row 2, column 1.
            int column = index % m_FieldCount;
            int row = index / m_FieldCount;
            return GetDataByRowAndCol(row, column);
        }

        public float GetFloat(int index)
        {
            // Unlike the record getters, this throws when the text will not parse, including the
            // empty string returned for a missing cell.
            return float.Parse(GetText(index));
        }

        public int GetInt(int index)
        {
            return int.Parse(GetText(index));
        }

        //文件读取流
        private StringReader m_Reader;

        /// <summary>
        /// Lines read by the last Execute, the title row included.
        /// </summary>
        private int m_LineCount;

        private int m_FieldCount;

        // The rows Execute read, the title row first.
        private List<string[]> m_Rows = new List<string[]>();
    }
}
