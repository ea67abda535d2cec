/*
 * Builds and parses a credit update for one pc id. Unlike the grouped packets, it writes only one
 * op word, PC_USER_MONEY_UPDATE (4116), after the header word, so readFrom checks that single
 * value and throws DeserializeException on a mismatch.
 */
using System;
using global;

namespace packet
{
	public class PcUserMoneyUpdatePacket : Serializable
	{
		public int mPcId = 0;
		public double mCreadit = 0.0;
		
		public PcUserMoneyUpdatePacket()
		{
		}
		
		public PcUserMoneyUpdatePacket(int mPcId_, double mCreadit_)
		{
			mPcId = mPcId_;
			mCreadit = mCreadit_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(0);
			buf.writeInt32(OP.PC_USER_MONEY_UPDATE);
			
			buf.writeInt32(mPcId);
			// The credit travels as a double, so it must be read with readdouble at the same
			// position, which readFrom does right after mPcId.
			buf.writedouble(mCreadit);
			
			buf.write_end();
		}

		public void readFrom(SerializeInputStream buf)
		{
			//hLen
			buf.readInt32();
			
			//op
			if (OP.PC_USER_MONEY_UPDATE != buf.readInt32())
			{
				throw new SerializeInputStream.DeserializeException();
			}
			
			mPcId = buf.readInt32();
			mCreadit = buf.readdouble();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mPcId="); 
			buf.Append(mPcId); 
			buf.Append("; ");
			
			buf.Append("mCreadit="); 
			buf.Append(mCreadit); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public PcUserMoneyUpdatePacket clone()
		{
			PcUserMoneyUpdatePacket tmpObj = new PcUserMoneyUpdatePacket();
			tmpObj.mPcId = this.mPcId;
			tmpObj.mCreadit = this.mCreadit;
			
			return tmpObj;
		}
	}
}
