/*
 * Holds one finished seven-card game result and converts it to and from a stream without any
 * header or op words, so it is only ever read or written inside an enclosing packet such as
 * GetGameRecordReplyPacket. writeTo and readFrom must keep the same field order, and the card
 * count is fixed at seven rather than sent on the wire.
 */
using System;
using global;

namespace packet
{
	public class Game7PKRecord : Serializable
	{
		public int mWinId = 0;
		/// <summary>
		/// Must hold exactly seven ints before writeTo runs, because no length is written and
		/// readFrom always reads seven; a longer or shorter array shifts every later field. A null
		/// array makes writeTo and clone throw.
		/// </summary>
		public int[] mCards = null;
		public long mPlaytime = 0;
		public string mPlayer = null;
		public int mWinCreadit = 0;
		public int mBetUnitIndex = 0;
		
		public Game7PKRecord()
		{
		}
		
		public Game7PKRecord(int mWinId_, int[] mCards_, long mPlaytime_, string mPlayer_, int mWinCreadit_, int mBetUnitIndex_)
		{
			mWinId = mWinId_;
			mCards = mCards_;
			mPlaytime = mPlaytime_;
			mPlayer = mPlayer_;
			mWinCreadit = mWinCreadit_;
			mBetUnitIndex = mBetUnitIndex_;
		}
	
		public void writeTo(SerializeOutputStream buf)
		 {
			buf.writeInt32(mWinId);
			foreach (int _e in mCards)
			{
				buf.writeInt32(_e);
			}
			buf.writeInt64(mPlaytime);
			buf.writeString(mPlayer);
			buf.writeInt32(mWinCreadit);
			buf.writeInt32(mBetUnitIndex);
			
		}

		public void readFrom(SerializeInputStream buf)
		{
			mWinId = buf.readInt32();
			
			// The card count is a fixed constant, not read from the stream, so a sender's record
			// is only read back correctly if it also carried seven cards.
			int mCards_len = 7;
			mCards = new int[mCards_len];
			for (int _i=0;_i<mCards_len;++_i)
			{
				int _e;
				_e = buf.readInt32();
				mCards[_i] = _e;
			}
			mPlaytime = buf.readInt64();
			mPlayer = buf.readString();
			mWinCreadit = buf.readInt32();
			mBetUnitIndex = buf.readInt32();
		}

		public string toString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("mWinId="); 
			buf.Append(mWinId); 
			buf.Append("; ");
			
			buf.Append("mCards="); 
			buf.Append(mCards); 
			buf.Append("; ");
			
			buf.Append("mPlaytime="); 
			buf.Append(mPlaytime); 
			buf.Append("; ");
			
			buf.Append("mPlayer="); 
			buf.Append(mPlayer); 
			buf.Append("; ");
			
			buf.Append("mWinCreadit="); 
			buf.Append(mWinCreadit); 
			buf.Append("; ");
			
			buf.Append("mBetUnitIndex="); 
			buf.Append(mBetUnitIndex); 
			buf.Append("; ");
			
			return buf.ToString();
		}

		public Game7PKRecord clone()
		{
			Game7PKRecord tmpObj = new Game7PKRecord();
			tmpObj.mWinId = this.mWinId;
			// Copies the cards into a new array so the clone's cards can change independently;
			// mPlayer is shared, which is harmless because strings are immutable.
			tmpObj.mCards = new int[this.mCards.Length];
			for (int _i=0;_i<this.mCards.Length;++_i)
			{
			tmpObj.mCards[_i] = this.mCards[_i];
			}
			tmpObj.mPlaytime = this.mPlaytime;
			tmpObj.mPlayer = this.mPlayer;
			tmpObj.mWinCreadit = this.mWinCreadit;
			tmpObj.mBetUnitIndex = this.mBetUnitIndex;
			
			return tmpObj;
		}
	}
}
