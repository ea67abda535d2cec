/*
 * Builds and parses the record list that answers GetGameRecordPacket. The layout is a header word,
 * the hall group op, sub-op GET_7PK_RECORD_REPLY_OP, then game id, desk id, player, a record count
 * and that many Game7PKRecord bodies. The records carry no headers of their own, so the count
 * written here is the only thing that tells readFrom where the list ends.
 */
using System;
using System.Collections.Generic;
using global;

namespace packet
{
	public class GetGameRecordReplyPacket : Serializable
	{
		public int mGameId = 0;
		public int mDeskId = 0;
		public string mPlayer = null;
		public Game7PKRecord[] mRecords = null;
		
		public GetGameRecordReplyPacket()
		{
		}
		
		public GetGameRecordReplyPacket(int mGameId_, int mDeskId_, string mPlayer_, Game7PKRecord[] mRecords_)
		{
			mGameId = mGameId_;
			mDeskId = mDeskId_;
			mPlayer = mPlayer_;
			mRecords = mRecords_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(0);
			buf.writeInt32(OP.GAME_HALL_MANAGE_OP);
			buf.writeInt32(OP.GET_7PK_RECORD_REPLY_OP);
			
			buf.writeInt32(mGameId);
			buf.writeInt32(mDeskId);
			buf.writeString(mPlayer);
			// Count prefix: for two records the stream holds 2 followed by two bodies, each
			// written by Game7PKRecord.writeTo with its seven cards. A null mRecords throws here.
			buf.writeInt32(mRecords.Length);
			foreach (var _e in mRecords)
			{
				_e.writeTo(buf);
			}
			
			buf.write_end();
		}

		public void readFrom(SerializeInputStream buf)
		{
			//hLen
			buf.readInt32();
			
			//op
			if (OP.GAME_HALL_MANAGE_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			//sop
			if (OP.GET_7PK_RECORD_REPLY_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			mGameId = buf.readInt32();
			mDeskId = buf.readInt32();
			mPlayer = buf.readString();
			int mRecords_len = buf.readInt32();
			// Rejects a negative count; a count of zero skips the loop and yields an empty array
			// rather than null.
			if (mRecords_len < 0)
			{
				throw new SerializeInputStream.DeserializeException();
			}
			List<Game7PKRecord> records = new List<Game7PKRecord>();
			for (int _i=0;_i<mRecords_len;++_i)
			{
				Game7PKRecord _e = new Game7PKRecord();
				_e.readFrom(buf);
				records.Add(_e);
			}
			mRecords = records.ToArray();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mGameId="); 
			buf.Append(mGameId); 
			buf.Append("; ");
			
			buf.Append("mDeskId="); 
			buf.Append(mDeskId); 
			buf.Append("; ");
			
			buf.Append("mPlayer="); 
			buf.Append(mPlayer); 
			buf.Append("; ");
			
			buf.Append("mRecords="); 
			buf.Append(mRecords); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public GetGameRecordReplyPacket clone()
		{
			GetGameRecordReplyPacket tmpObj = new GetGameRecordReplyPacket();
			tmpObj.mGameId = this.mGameId;
			tmpObj.mDeskId = this.mDeskId;
			tmpObj.mPlayer = this.mPlayer;
			// The array is new, but its elements are the same Game7PKRecord objects, so changing a
			// record through the clone also changes the original. Call Game7PKRecord.clone on each
			// element to get independent records.
			tmpObj.mRecords = new Game7PKRecord[this.mRecords.Length];
			for (int _i=0;_i<this.mRecords.Length;++_i)
			{
			tmpObj.mRecords[_i] = this.mRecords[_i];
			}
			
			return tmpObj;
		}
	}
}
