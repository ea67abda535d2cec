/*
 * Builds and parses the request for a desk's game records, sent under the hall group
 * GAME_HALL_MANAGE_OP (32768) with sub-op GET_RECORD_OP (32771). The matching reply is parsed by
 * GetGameRecordReplyPacket, whose sub-op GET_7PK_RECORD_REPLY_OP (32772) differs, so each type
 * rejects the other's bytes.
 */
using System;
using global;

namespace packet
{
	public class GetGameRecordPacket : Serializable
	{
		public int mPcId = 0;
		public int mGameId = 0;
		public int mDeskId = 0;
		
		public GetGameRecordPacket()
		{
		}
		
		public GetGameRecordPacket(int mPcId_, int mGameId_, int mDeskId_)
		{
			mPcId = mPcId_;
			mGameId = mGameId_;
			mDeskId = mDeskId_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(0);
			buf.writeInt32(OP.GAME_HALL_MANAGE_OP);
			buf.writeInt32(OP.GET_RECORD_OP);
			
			// The payload is three int32 words in the order pc id, game id, desk id, and readFrom
			// reads them back in that same order.
			buf.writeInt32(mPcId);
			buf.writeInt32(mGameId);
			buf.writeInt32(mDeskId);
			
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
			if (OP.GET_RECORD_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			// Reached only after both op words match; a wrong header throws before any field is
			// assigned.
			mPcId = buf.readInt32();
			mGameId = buf.readInt32();
			mDeskId = buf.readInt32();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mPcId="); 
			buf.Append(mPcId); 
			buf.Append("; ");
			
			buf.Append("mGameId="); 
			buf.Append(mGameId); 
			buf.Append("; ");
			
			buf.Append("mDeskId="); 
			buf.Append(mDeskId); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public GetGameRecordPacket clone()
		{
			GetGameRecordPacket tmpObj = new GetGameRecordPacket();
			tmpObj.mPcId = this.mPcId;
			tmpObj.mGameId = this.mGameId;
			tmpObj.mDeskId = this.mDeskId;
			
			return tmpObj;
		}
	}
}
