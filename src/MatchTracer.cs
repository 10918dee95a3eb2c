/*
 * Records a per-match trace of game events as compact integer rows, then writes them with match
 * metadata into a zip file. Callers set enabled first, and every public member returns at once
 * while it is false. Each Log overload flattens its arguments into the shared _buf, with
 * fixed-point values stored as their raw ints and strings as hash codes. The private Log then
 * stamps each entry with the match's current update frame and appends it to the current list.
 * FinishEntryList files that list under a turn ID and DiscardEntryList drops a filed turn, while
 * Save merges all turns, serializes them with protobuf, zips the result and disables the tracer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using telnorix.proto.msg;
using ICSharpCode.SharpZipLib.Zip;

public class MatchTracer
{
    /// <summary>
    /// Size of the scratch buffer, so no overload may write more than 16 values; the private Log
    /// also uses it as the shift width that puts the frame above the type.
    /// </summary>
    const int BUF_SIZE = 16;
    public bool enabled = false;

    public GameMatch match;
    /// <summary>
    /// Protobuf message that Save serializes; the Set and Add methods fill its metadata fields
    /// directly.
    /// </summary>
    MatchTraceData _traceData;
    /// <summary>
    /// Finished turns keyed by turn ID; because the map is sorted, Save emits them in ascending
    /// turn order whatever order they were finished in.
    /// </summary>
    SortedDictionary<int, List<MatchTraceEntry>> _entryMap = new SortedDictionary<int, List<MatchTraceEntry>>();
    /// <summary>
    /// Entries logged since the last FinishEntryList; Save appends them after all finished turns.
    /// </summary>
    List<MatchTraceEntry> _curEntryList = new List<MatchTraceEntry>();
    /// <summary>
    /// Scratch buffer shared by the overloads; reusing it is fine because the private Log copies
    /// the first length values into a new entry before returning.
    /// </summary>
    int[] _buf = new int[BUF_SIZE];

    public MatchTracer()
    {
        _traceData = new MatchTraceData();
    }

    /// <summary>
    /// Each setter below overwrites one field of _traceData, so the last call before Save wins;
    /// AddRoleAttr appends instead of overwriting.
    /// </summary>
    public void SetVersion(string version)
    {
        if(!enabled)
        {
            return;
        }
        _traceData.version = version;
    }

    public void SetDetailData(MatchDetailData data)
    {
        if(!enabled)
        {
            return;
        }
        _traceData.detail_data = data;
    }

    public void SetExitGameReq(ExitGameReq exit_game)
    {
        if(!enabled)
        {
            return;
        }
        _traceData.exit_game = exit_game;
    }

    public void SetExitGameResp(ExitGameResp exit_game_resp)
    {
        if(!enabled)
        {
            return;
        }
        _traceData.exit_game_resp = exit_game_resp;
    }


    public void AddRoleAttr(RoleAttrs roleAttr)
    {
        if(!enabled)
        {
            return;
        }
        _traceData.attr_data.Add(roleAttr);
    }

    /// <summary>
    /// Consumes the enumerator to its end, so the caller can't reuse it; index records enumeration
    /// order from 0, and each player's id, side and name go into a new info row.
    /// </summary>
    public void LogPlayerSeq(IEnumerator<Player> e)
    {
        if(!enabled)
        {
            return;
        }
        int index = 0;
        while(e.MoveNext())
        {
            var p = e.Current;
            MatchTracePlayerInfo info = new MatchTracePlayerInfo();
            info.index = index++;
            info.id = (int)p.m_id;
            info.side = (int)p.m_team.m_side;
            info.name = p.m_name;

            _traceData.players.Add(info);
        }
    }

    /// <summary>
    /// The overloads from here each fill _buf from slot 0 in argument order and pass the count they
    /// wrote; Number, PrecNumber, Vector3 and Quaternion contribute raw ints, vectors as x, y, z
    /// and quaternions as x, y, z, w.
    /// </summary>
    public void Log(TraceType type, int i0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        Log(type, _buf, 1);
    }

    public void Log(TraceType type, int i0, int i1)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        Log(type, _buf, 2);
    }

    public void Log(TraceType type, int i0, string s0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        // The string is stored as its hash code, not its text, so a trace can show only whether
        // two logged strings hashed alike.
        _buf[1] = s0.GetHashCode();
        Log(type, _buf, 2);
    }

    public void Log(TraceType type, int i0, string s0, IM.Number n0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = s0.GetHashCode();
        _buf[2] = n0.raw;
        Log(type, _buf, 3);
    }

    public void Log(TraceType type, int i0, int i1, IM.PrecNumber pn0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = pn0.raw;
        Log(type, _buf, 3);
    }

    public void Log(TraceType type, int i0, int i1, int i2)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        Log(type, _buf, 3);
    }

    public void Log(TraceType type, int i0, int i1, int i2, int i3, string s0, IM.Number n0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        _buf[3] = i3;
        _buf[4] = s0.GetHashCode();
        _buf[5] = n0.raw;
        Log(type, _buf, 6);
    }


    public void Log(TraceType type, int i0, int i1, int i2, int i3, int i4, int i5)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        _buf[3] = i3;
        _buf[4] = i4;
        _buf[5] = i5;
        Log(type, _buf, 6);
    }

    /// <summary>
    /// ilist may hold at most 15 items, because i0 takes slot 0 and _buf has 16 slots; a longer
    /// list throws IndexOutOfRangeException partway through the copy. An empty list logs just i0.
    /// </summary>
    public void Log(TraceType type, int i0, List<int> ilist)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        for(int i = 0; i < ilist.Count; ++i)
        {
            _buf[i + 1] = ilist[i];
        }
        Log(type, _buf, ilist.Count + 1);
    }

    public void Log(TraceType type, int i0, IM.Vector3 vec0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = vec0.x.raw;
        _buf[2] = vec0.y.raw;
        _buf[3] = vec0.z.raw;
        Log(type, _buf, 4);
    }

    public void Log(TraceType type, int i0, int i1, IM.Vector3 vec0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = vec0.x.raw;
        _buf[3] = vec0.y.raw;
        _buf[4] = vec0.z.raw;
        Log(type, _buf, 5);
    }


    /// <summary>
    /// Writes nine values: two ints, three vector components and four quaternion components.
    /// </summary>
    public void Log(TraceType type, int i0, int i1, IM.Vector3 vec0, IM.Quaternion quat0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = vec0.x.raw;
        _buf[3] = vec0.y.raw;
        _buf[4] = vec0.z.raw;
        _buf[5] = quat0.x.raw;
        _buf[6] = quat0.y.raw;
        _buf[7] = quat0.z.raw;
        _buf[8] = quat0.w.raw;
        Log(type, _buf, 9);
    }

    public void Log(TraceType type, int i0, int i1, int i2, IM.Number n0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        _buf[3] = n0.raw;
        Log(type, _buf, 4);
    }

    public void Log(TraceType type, int i0, int i1, int i2, IM.Vector3 vec0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        _buf[3] = vec0.x.raw;
        _buf[4] = vec0.y.raw;
        _buf[5] = vec0.z.raw;
        Log(type, _buf, 6);
    }

    /// <summary>
    /// Fills all 16 buffer slots exactly, which is why the length passed is BUF_SIZE.
    /// </summary>
    public void Log(TraceType type, int i0, int i1, int i2, int i3, int i4, IM.Number n0,
        IM.Vector3 vec0, IM.Vector3 vec1, IM.Quaternion quat0)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = i2;
        _buf[3] = i3;
        _buf[4] = i4;
        _buf[5] = n0.raw;
        _buf[6] = vec0.x.raw;
        _buf[7] = vec0.y.raw;
        _buf[8] = vec0.z.raw;
        _buf[9] = vec1.x.raw;
        _buf[10] = vec1.y.raw;
        _buf[11] = vec1.z.raw;
        _buf[12] = quat0.x.raw;
        _buf[13] = quat0.y.raw;
        _buf[14] = quat0.z.raw;
        _buf[15] = quat0.w.raw;
        Log(type, _buf, BUF_SIZE);
    }

    public void Log(TraceType type, int i0, IM.Number n0, IM.Vector3 vec0, IM.Vector3 vec1)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = n0.raw;
        _buf[2] = vec0.x.raw;
        _buf[3] = vec0.y.raw;
        _buf[4] = vec0.z.raw;
        _buf[5] = vec1.x.raw;
        _buf[6] = vec1.y.raw;
        _buf[7] = vec1.z.raw;
        Log(type, _buf, 8);
    }

    public void Log(TraceType type, int i0, int i1, IM.Number n0, IM.Number n1, IM.Number n2)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = n0.raw;
        _buf[3] = n1.raw;
        _buf[4] = n2.raw;
        Log(type, _buf, 5);
    }

    public void Log(TraceType type, int i0, int i1, IM.PrecNumber pn0, IM.PrecNumber pn1, IM.PrecNumber pn2)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = pn0.raw;
        _buf[3] = pn1.raw;
        _buf[4] = pn2.raw;
        Log(type, _buf, 5);
    }

    public void Log(TraceType type, int i0, int i1, IM.PrecNumber pn0, IM.PrecNumber pn1, IM.PrecNumber pn2,
        IM.PrecNumber pn3, IM.PrecNumber pn4, IM.PrecNumber pn5)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = pn0.raw;
        _buf[3] = pn1.raw;
        _buf[4] = pn2.raw;
        _buf[5] = pn3.raw;
        _buf[6] = pn4.raw;
        _buf[7] = pn5.raw;
        Log(type, _buf, 8);
    }

    public void Log(TraceType type, int i0, int i1, IM.Number n0,
        IM.Vector3 vec0, IM.Vector3 vec1)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = n0.raw;
        _buf[3] = vec0.x.raw;
        _buf[4] = vec0.y.raw;
        _buf[5] = vec0.z.raw;
        _buf[6] = vec1.x.raw;
        _buf[7] = vec1.y.raw;
        _buf[8] = vec1.z.raw;
        Log(type, _buf, 9);
    }

    public void Log(TraceType type, int i0, int i1, string s0, IM.Number n0, IM.Number n1,
        IM.Vector3 vec0, IM.Quaternion quat0)
    {
        if(!enabled)
        {
            return;
        }
        _buf[0] = i0;
        _buf[1] = i1;
        _buf[2] = s0.GetHashCode();
        _buf[3] = n0.raw;
        _buf[4] = n1.raw;
        _buf[5] = vec0.x.raw;
        _buf[6] = vec0.y.raw;
        _buf[7] = vec0.z.raw;
        _buf[8] = quat0.x.raw;
        _buf[9] = quat0.y.raw;
        _buf[10] = quat0.z.raw;
        _buf[11] = quat0.w.raw;
        Log(type, _buf, 12);
    }

    /// <summary>
    /// Writes fifteen values: one int, two vectors of three and two quaternions of four.
    /// </summary>
    public void Log(TraceType type, int i0, IM.Vector3 vec0, IM.Vector3 vec1,
        IM.Quaternion quat0, IM.Quaternion quat1)
    {
        if(!enabled)
        {
            return;
        }

        _buf[0] = i0;
        _buf[1] = vec0.x.raw;
        _buf[2] = vec0.y.raw;
        _buf[3] = vec0.z.raw;
        _buf[4] = vec1.x.raw;
        _buf[5] = vec1.y.raw;
        _buf[6] = vec1.z.raw;
        _buf[7] = quat0.x.raw;
        _buf[8] = quat0.y.raw;
        _buf[9] = quat0.z.raw;
        _buf[10] = quat0.w.raw;
        _buf[11] = quat1.x.raw;
        _buf[12] = quat1.y.raw;
        _buf[13] = quat1.z.raw;
        _buf[14] = quat1.w.raw;
        Log(type, _buf, 15);
    }

    public void Log(TraceType type, int i0, IM.Number n0, IM.Vector3 vec0, IM.Vector3 vec1,
        IM.Vector3 vec2, IM.Quaternion quat0)
    {
        if(!enabled)
        {
            return;
        }
        _buf[0] = i0;
        _buf[1] = n0.raw;
        _buf[2] = vec0.x.raw;
        _buf[3] = vec0.y.raw;
        _buf[4] = vec0.z.raw;
        _buf[5] = vec1.x.raw;
        _buf[6] = vec1.y.raw;
        _buf[7] = vec1.z.raw;
        _buf[8] = vec2.x.raw;
        _buf[9] = vec2.y.raw;
        _buf[10] = vec2.z.raw;
        _buf[11] = quat0.x.raw;
        _buf[12] = quat0.y.raw;
        _buf[13] = quat0.z.raw;
        _buf[14] = quat0.w.raw;
        Log(type, _buf, 15);
    }

    /// <summary>
    /// Each long becomes two ints, bits 32 to 47 then bits 0 to 15; for example 0x500000007 logs 5
    /// and then 7. At most 8 longs fit in _buf.
    /// </summary>
    public void Log(TraceType type, long[] larr)
    {
        if(!enabled)
        {
            return;
        }

        int n = 0;
        foreach(var l in larr)
        {
            _buf[n++] = (int)((l >> 32) & 0xffff);
            _buf[n++] = (int)(l & 0xffff);
        }
        Log(type, _buf, larr.Length * 2);
    }

    /// <summary>
    /// Encodes the text as UTF-8 and packs four bytes into each int, big-endian, padding the last
    /// int with zero bytes; "abcde" has 5 bytes, so it needs ceil(5 / 4) = 2 ints, and the second
    /// holds 'e' in its top byte. Because it builds its own array, the string's length is not
    /// limited by _buf.
    /// </summary>
    public void Log(TraceType type, string log)
    {
        if(!enabled)
        {
            return;
        }

        System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();

        byte[] data = utf8.GetBytes(log);
        int length = data.Length;
        int[] buf = new int[(int)System.Math.Ceiling((double)(length / 4f))];
        for(int i = 0; i < buf.Length; ++i)
        {
            int j = i * 4;
            int b0 = j < length ? data[j] : 0;
            j = i * 4 + 1;
            int b1 = j < length ? data[j] : 0;
            j = i * 4 + 2;
            int b2 = j < length ? data[j] : 0;
            j = i * 4 + 3;
            int b3 = j < length ? data[j] : 0;
            buf[i] = (b0 << 24) | (b1 << 16) | (b2 << 8) | b3;
        }
        Log(type, buf, buf.Length);
    }

    /// <summary>
    /// Has no enabled check of its own; each public overload makes that check before calling it.
    /// The frame stays -1 when no match is attached.
    /// </summary>
    void Log(TraceType type, int[] values, int length)
    {
        int frame = -1;
        if(match != null)
        {
            frame = match.curGameUpdateID;
        }

        MatchTraceEntry entry = new MatchTraceEntry();
        // 高16位帧，低16位TraceType
        entry.frame_and_type = (frame << BUF_SIZE) | (int)type;
        // Presetting the capacity avoids regrowing the values list during the copy.
        entry.values.Capacity = length;
        for(int i = 0; i < length; ++i)
        {
            entry.values.Add(values[i]);
        }
        _curEntryList.Add(entry);
    }

    /// <summary>
    /// Files the current list under turnID and starts a new empty one; SortedDictionary.Add throws
    /// ArgumentException if that turnID is already filed and was not discarded.
    /// </summary>
    public void FinishEntryList(int turnID)
    {
        if(!enabled)
        {
            return;
        }

        _entryMap.Add(turnID, _curEntryList);
        _curEntryList = new List<MatchTraceEntry>();
    }

    /// <summary>
    /// Removes only a filed turn; the current unfinished list is untouched, and an unknown turnID
    /// is ignored.
    /// </summary>
    public void DiscardEntryList(int turnID)
    {
        if(!enabled)
        {
            return;
        }

        _entryMap.Remove(turnID);
    }

    /// <summary>
    /// Returns null when disabled, otherwise the zip path; afterwards the tracer is disabled, so
    /// later logging and a second Save do nothing.
    /// </summary>
    public string Save()
    {
        if(!enabled)
        {
            return null;
        }

        // Finished turns are drained into trace_data in ascending key order, and the unfinished
        // list is appended last.
        foreach(var v in _entryMap)
        {
            _traceData.trace_data.AddRange(v.Value);
        }
        _entryMap.Clear();

        _traceData.trace_data.AddRange(_curEntryList);
        _curEntryList.Clear();

        string dir = Path.Combine(Application.persistentDataPath, "MatchTrace");
        Directory.CreateDirectory(dir);
        // The zip is named by account ID and local time to the second, and the entry inside it
        // also carries the room ID.
        string file = string.Format("{0}/{1}_{2}.zip", dir, Singleton<MainPlayer>.Instance.AccountID,
            System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));

        string dataFile = string.Format("{0}_{1}_{2}.bytes", match.m_config.room_id, Singleton<MainPlayer>.Instance.AccountID,
            System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));

        MemoryStream dataMS = new MemoryStream();
        ProtoBuf.Serializer.Serialize(dataMS, _traceData);
        // Rewinds so the zip reads the serialized bytes from the start rather than from the end of
        // the stream.
        dataMS.Seek(0, SeekOrigin.Begin);
        ZipFile zipFile = ZipFile.Create(file);
        zipFile.BeginUpdate();
        try
        {
            // Failures here and at commit are only logged; Save still closes the streams, disables
            // itself and returns the path either way.
            zipFile.Add(new DataSource(dataMS), dataFile, CompressionMethod.Deflated, true);
        }
        catch(System.Exception e)
        {
            Debug.LogErrorFormat("Exception on add zip file.\n{0}",e);
        }
        try
        {
            zipFile.CommitUpdate();
        }
        catch(System.Exception e)
        {
            Debug.LogErrorFormat("Exception on commit zip file.\n{0}",e);
        }
        zipFile.Close();
        dataMS.Close();
        enabled = false;
        return file;
    }

    /// <summary>
    /// Adapter that hands the in-memory stream to ZipFile.Add, which takes its data through
    /// GetSource.
    /// </summary>
    private class DataSource : IStaticDataSource
    {
        private System.IO.Stream stream;

        public DataSource(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public Stream GetSource()
        {
            return this.stream;
        }
    }
}
