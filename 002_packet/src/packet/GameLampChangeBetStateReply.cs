/*
 * Builds and parses the reply to a bet-state change. It uses the same header layout and lamp group
 * op, but with sub-op GAME_LAMP_CHANGE_BET_STATE_REPLY_OP (8228) and an error code in place of the
 * pc id. Because the sub-ops differ by one, readFrom on this type throws DeserializeException for
 * a request packet, and the request type rejects this reply.
 */
using System;
using global;

namespace packet
{
	public class GameLampChangeBetStateReply : Serializable
	{
		public int mError = 0;
		public float mStateVal = 0.0F;
		
		public GameLampChangeBetStateReply()
		{
		}
		
		public GameLampChangeBetStateReply(int mError_, float mStateVal_)
		{
			mError = mError_;
			mStateVal = mStateVal_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(0);
			buf.writeInt32(OP.GAME_OPERATE_LAMP_OP);
			buf.writeInt32(OP.GAME_LAMP_CHANGE_BET_STATE_REPLY_OP);
			
			buf.writeInt32(mError);
			buf.writefloat(mStateVal);
			
			buf.write_end();
		}

		public void readFrom(SerializeInputStream buf)
		{
			//hLen
			buf.readInt32();
			
			//op
			if (OP.GAME_OPERATE_LAMP_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			//sop
			if (OP.GAME_LAMP_CHANGE_BET_STATE_REPLY_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			// mError comes first on the wire, then the float, which is the same order writeTo
			// uses.
			mError = buf.readInt32();
			mStateVal = buf.readfloat();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mError="); 
			buf.Append(mError); 
			buf.Append("; ");
			
			buf.Append("mStateVal="); 
			buf.Append(mStateVal); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public GameLampChangeBetStateReply clone()
		{
			GameLampChangeBetStateReply tmpObj = new GameLampChangeBetStateReply();
			tmpObj.mError = this.mError;
			tmpObj.mStateVal = this.mStateVal;
			
			return tmpObj;
		}
	}
}
