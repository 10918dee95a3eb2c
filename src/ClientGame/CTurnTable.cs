/*
 * Converts game frames (FrameInfo with PlayerInput lists) into table records that can be stored in
 * a text archive, and converts them back. CreateTurnTable builds one CTurnRecord per frame in list
 * order, and ExportTurns rebuilds the frames in table order as a queue. Frame conversion copies
 * only frameNum, dir and cmd, so time and acc_id are never filled from a frame or passed back into
 * one.
 */
using System.Collections;
using System.Collections.Generic;
using GameCore;
using telnorix.proto.msg;
namespace ClientGame
{
	public class COperation {
        /// <summary>
		/// COperation需要拓展的属性
		/// </summary>
		public uint dir;//操作方向
		public uint cmd;//操作命令
		public string acc_id;//操作者
	}
	
    public class CTurnRecord : CTableRecord {
    	//帧信息
		public double time;
		public uint frameNum;
		public List<COperation> OperationList = new List<COperation>();

        public override void OnReadTxt(CArchiveRecord ar) { 
			time = ar.ReadDouble();
			frameNum = ar.ReadUint();
			int len = ar.ReadInt();
			// Reads exactly the count written before the operations, so a count of 0 adds nothing;
			// the operations are appended to whatever OperationList already holds.
			for (uint i = 0; i < len; i++) {
				COperation co = new COperation();
				co.dir = ar.ReadUint();
				co.cmd = ar.ReadUint();
				co.acc_id = ar.ReadText();
				OperationList.Add(co);
			}
		}

        public override void OnWriteTxt(CArchiveWriter ar) {
			ar.WriteDouble(time);
			ar.WriteUint(frameNum);
			int count = OperationList.Count;
			// The count must come before the operations so that OnReadTxt knows how many dir, cmd
			// and acc_id triples follow.
			ar.WriteInt(count);
			for (int i = 0; i < count; ++i) {
				//向文件写入帧数据
				ar.WriteUint(OperationList[i].dir);
				ar.WriteUint(OperationList[i].cmd);
				ar.WriteText(OperationList[i].acc_id);
			}
        }
		// The frame's number and its inputs, one operation each.
		internal void _LoadFrame(FrameInfo fi){
			frameNum = fi.frameNum;
			foreach (PlayerInput input in fi.inputs) {
				COperation co = new COperation();
				co.dir = input.dir;
				co.cmd = input.cmd;
				OperationList.Add(co);
			}
		}
		/// <summary>
		/// Builds a new FrameInfo and one new PlayerInput per operation, keeping the list order.
		/// </summary>
		internal FrameInfo _MakeFrame(){
			FrameInfo rtn = new FrameInfo();
			rtn.frameNum = frameNum;
			foreach (COperation co in OperationList) {
				PlayerInput input = new PlayerInput();
				input.dir = co.dir;
				input.cmd = co.cmd;
				rtn.inputs.Add(input);
			}
			return rtn;
		}
    }

    public class CTurnTable : CTable {
		
		public CTurnTable(string name) : base(name) {}
		protected override CTableRecord NewRecord() { return new CTurnRecord(); }
        protected override void OnTitleReadTxt(CArchiveRecord ar) {
            base.OnTitleReadTxt(ar);
        }
        protected override void OnTitleWriteTxt(CArchiveWriter ar) {
            base.OnTitleWriteTxt(ar);
        }

		
		public static CTurnTable CreateTurnTable(string name,List<FrameInfo> turns){
			 CTurnTable rtn = new CTurnTable(name);
            for (int i = 0; i < turns.Count; ++i) {
            	CTurnRecord Record = new CTurnRecord();
            	Record._LoadFrame(turns[i]);
                rtn.AddRecord(Record);
            }
            return rtn;
		}
		public static Queue<FrameInfo> ExportTurns(CTurnTable table){
			
			
			Queue<FrameInfo> turnQueue = new Queue<FrameInfo>();
			for(int i = 0; i  < table.Count;++i){
				// The cast requires every record to be a CTurnRecord; any other record type throws
				// InvalidCastException.
				FrameInfo frame =  ((CTurnRecord)(table[i]))._MakeFrame();
				
				turnQueue.Enqueue(frame);
			}	
			
			
			return turnQueue;
		}

    }
}
