/*
 * Builds and parses a lamp-game request carrying a pc id and a float state value. writeTo emits a
 * zero header word, the group op GAME_OPERATE_LAMP_OP (8210), the sub-op
 * GAME_LAMP_CHANGE_BET_STATE_OP (8227), and then the payload. readFrom skips the header word and
 * throws DeserializeException when either op word differs, before any field is touched.
 */
using System;
using global;

namespace packet
{
	public class GameLampChangeBetState : Serializable
	{
		public int mPcId = 0;
		public float mStateVal = 0.0F;
		
		public GameLampChangeBetState()
		{
		}
		
		public GameLampChangeBetState(int mPcId_, float mStateVal_)
		{
			mPcId = mPcId_;
			mStateVal = mStateVal_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(0);
			buf.writeInt32(OP.GAME_OPERATE_LAMP_OP);
			buf.writeInt32(OP.GAME_LAMP_CHANGE_BET_STATE_OP);
			
			buf.writeInt32(mPcId);
			// The payload order must match readFrom: mPcId first, then the float.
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
			if (OP.GAME_LAMP_CHANGE_BET_STATE_OP != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			// Reached only after both op checks pass, so a rejected packet leaves this object
			// unchanged.
			mPcId = buf.readInt32();
			mStateVal = buf.readfloat();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mPcId="); 
			buf.Append(mPcId); 
			buf.Append("; ");
			
			buf.Append("mStateVal="); 
			buf.Append(mStateVal); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public GameLampChangeBetState clone()
		{
			GameLampChangeBetState tmpObj = new GameLampChangeBetState();
			tmpObj.mPcId = this.mPcId;
			tmpObj.mStateVal = this.mStateVal;
			
			return tmpObj;
		}
	}
}
