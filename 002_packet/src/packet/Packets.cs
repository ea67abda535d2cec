/*
 * Defines the messages of two game modes and one exit message. Each message writes its public
 * fields to a SerializeOutputStream as a flat sequence of values and rebuilds them from a
 * SerializeInputStream. Every top-level packet writes a zero version int, a group code and a
 * packet code, then its fields in a fixed order, and closes with write_end. readFrom reads the
 * same sequence and throws DeserializeException when either code differs. GameLampTableItem and
 * GameLampLineItem write no header and no end marker, so they appear only inside
 * GameLampInitReplyPacket. Arrays travel as an Int32 count followed by their elements.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using @global;
using packet;

namespace packet
{
/// <summary>
/// Init reply of the monkey game, identified by the code pair 8202/8204. It carries the pool id,
/// the game id, the player's balance, the multiplier entries and the previous round's results.
/// </summary>
public class GameMonkeyInitReplyPacket : Serializable
{
	public int mPcId;//池子ID
	public int mGameId;//游戏ID
	/// <summary>
	/// A double, sent with writedouble between the Int32 ids and the arrays, so a change of its
	/// type must change writeTo and readFrom together.
	/// </summary>
	public double mOwnMoeny;//玩家现有金钱
	public MonkeyWinMultiple[] mWinMultiples;//倍数分布
	public MonkeyLastResult[] mLastResults;//上局结果


        /// <summary>
        /// Leaves both arrays null until readFrom fills them; writeTo and clone need them set
        /// first, since Enumerable.Count() on a null array throws ArgumentNullException.
        /// </summary>
        public GameMonkeyInitReplyPacket(){}

        /// <summary>
        /// The arrays are stored as given, so later changes the caller makes to them show up in
        /// this packet and in anything it writes.
        /// </summary>
        public GameMonkeyInitReplyPacket(
			int mPcId_//池子ID
			,int mGameId_//游戏ID
			,double mOwnMoeny_//玩家现有金钱
			,MonkeyWinMultiple[] mWinMultiples_//倍数分布
			,MonkeyLastResult[] mLastResults_//上局结果
	)
	{
	    mPcId = mPcId_;
	    mGameId = mGameId_;
	    mOwnMoeny = mOwnMoeny_;
	    mWinMultiples = mWinMultiples_;
	    mLastResults = mLastResults_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            // Header: version 0, then the group code shared by the monkey packets, then this
            // packet's own code. readFrom checks the last two in this same order.
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8202);
	    buf.writeInt32(8204);
	    buf.writeInt32(mPcId);
	    buf.writeInt32(mGameId);
	    buf.writedouble(mOwnMoeny);
	    	// Each array is written as an Int32 count and then each element's own writeTo output;
	    	// for example, two multiples write 2 and then two element encodings. The count must
	    	// come first because readFrom sizes the array from it.
	    	buf.writeInt32(mWinMultiples.Count());
	foreach(MonkeyWinMultiple enum_obj in mWinMultiples) {
		enum_obj.writeTo(buf);
	}
	    	buf.writeInt32(mLastResults.Count());
	foreach(MonkeyLastResult enum_obj in mLastResults) {
		enum_obj.writeTo(buf);
	}
	    
            // Closes the record after the last field; the embedded item classes in this file never
            // call it.
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            // Consumes the leading version int so that the next two reads land on the codes.
            int version = buf.readInt32(); // 版本号
	    // A code mismatch throws before any field is assigned, so a stream holding another packet
	    // type leaves this object's fields unchanged.
	    if(8202 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8204 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    mGameId = buf.readInt32();
	    mOwnMoeny = buf.readdouble();
	    {
			// The size comes from the stream: 0 gives an empty array and skips the loop, and a
			// negative value makes the array allocation throw OverflowException.
			int size = buf.readInt32();
			mWinMultiples = new MonkeyWinMultiple[size];
			int i = -1;
			// Pre-increment from -1 visits i = 0 to size-1; for size 3 the loop runs with 0, 1 and
			// 2 and stops when i reaches 3. Each element must read exactly what its writeTo wrote,
			// or the next array's count is read from the wrong place.
			while(++i<size) {
			 MonkeyWinMultiple enum_obj = new MonkeyWinMultiple(); enum_obj.readFrom(buf); mWinMultiples[i]= enum_obj; 
			}
		}
	    {
			int size = buf.readInt32();
			mLastResults = new MonkeyLastResult[size];
			int i = -1;
			while(++i<size) {
			 MonkeyLastResult enum_obj = new MonkeyLastResult(); enum_obj.readFrom(buf); mLastResults[i]= enum_obj; 
			}
		}
	    
        }

        /// <summary>
        /// Scalars print their values. The arrays go through Append(object), which uses the array's
        /// ToString and so shows its type name rather than its elements.
        /// </summary>
        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mGameId="); builder.Append(mGameId); builder.Append("; ");
	    builder.Append("mOwnMoeny="); builder.Append(mOwnMoeny); builder.Append("; ");
	    builder.Append("mWinMultiples="); builder.Append(mWinMultiples); builder.Append("; ");
	    builder.Append("mLastResults="); builder.Append(mLastResults); builder.Append("; ");
	    return builder.ToString();
        }
        
        /// <summary>
        /// Builds new arrays of the same length but fills them by plain assignment without cloning
        /// each element, so for class-typed elements the copy and the original share them.
        /// </summary>
        public GameMonkeyInitReplyPacket clone()
        {
            var out_ = new GameMonkeyInitReplyPacket();
		out_.mPcId = mPcId;
		out_.mGameId = mGameId;
		out_.mOwnMoeny = mOwnMoeny;
			out_.mWinMultiples = new MonkeyWinMultiple[mWinMultiples.Count()];
	for( int i = 0; i < mWinMultiples.Count(); i++ ) {
		out_.mWinMultiples[i] = mWinMultiples[i];
	}
			out_.mLastResults = new MonkeyLastResult[mLastResults.Count()];
	for( int i = 0; i < mLastResults.Count(); i++ ) {
		out_.mLastResults[i] = mLastResults[i];
	}
		return out_;
        }

};

/// <summary>
/// Bet of the monkey game, code pair 8202/8205, made only of Int32 values. With pool 3, index 5 and
/// money 100, writeTo sends 0, 8202, 8205, 3, 5, 100 and then write_end.
/// </summary>
public class GameMonkeyBetPacket : Serializable
{
	public int mPcId;//池子ID
	/// <summary>
	/// In the listed mapping, even indices are multiplier slots and odd ones are animals. Neither
	/// writeTo nor readFrom checks the 0 to 15 range, so any int passes through.
	/// </summary>
	public int mBetIndex;//购买的动物下标0~15 0:8.2倍 1:猴 2:9.5倍 3:兔子 4:7.5倍 5:狮子 6:10.5倍 7:大象 8:8.2倍 9:鹿 10:9.5倍 11:熊猫 12:7.5倍 13:孔雀 14:11.5倍 15:老虎
	public int mBetMoney;//下注的金额


        public GameMonkeyBetPacket(){}

        public GameMonkeyBetPacket(
			int mPcId_//池子ID
			,int mBetIndex_//购买的动物下标0~15 0:8.2倍 1:猴 2:9.5倍 3:兔子 4:7.5倍 5:狮子 6:10.5倍 7:大象 8:8.2倍 9:鹿 10:9.5倍 11:熊猫 12:7.5倍 13:孔雀 14:11.5倍 15:老虎
			,int mBetMoney_//下注的金额
	)
	{
	    mPcId = mPcId_;
	    mBetIndex = mBetIndex_;
	    mBetMoney = mBetMoney_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8202);
	    buf.writeInt32(8205);
	    buf.writeInt32(mPcId);
	    buf.writeInt32(mBetIndex);
	    buf.writeInt32(mBetMoney);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8202 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    // Shares the 8202 group check with the other monkey packets, but accepts only 8205 as the
	    // second code.
	    if(8205 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    mBetIndex = buf.readInt32();
	    mBetMoney = buf.readInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mBetIndex="); builder.Append(mBetIndex); builder.Append("; ");
	    builder.Append("mBetMoney="); builder.Append(mBetMoney); builder.Append("; ");
	    return builder.ToString();
        }
        
        /// <summary>
        /// Every field is a value type, so the copy is fully independent of the original.
        /// </summary>
        public GameMonkeyBetPacket clone()
        {
            var out_ = new GameMonkeyBetPacket();
		out_.mPcId = mPcId;
		out_.mBetIndex = mBetIndex;
		out_.mBetMoney = mBetMoney;
			return out_;
        }

};

/// <summary>
/// Reply to a bet, code pair 8202/8206. It echoes the pool and slot and adds the slot's total stake
/// and the remaining balance.
/// </summary>
public class GameMonkeyBetReplyPacket : Serializable
{
	public int mPcId;//池子ID
	public int mBetIndex;//购买的动物下标0~15 0:8.2倍 1:猴 2:9.5倍 3:兔子 4:7.5倍 5:狮子 6:10.5倍 7:大象 8:8.2倍 9:鹿 10:9.5倍 11:熊猫 12:7.5倍 13:孔雀 14:11.5倍 15:老虎
	public int mTotalBetMoney;//这个动物的总下注
	/// <summary>
	/// Written last with writedouble and read last with readdouble, so this mix of ints and a
	/// double must keep the same order on both sides.
	/// </summary>
	public double mReaminMoney;//剩余分值


        public GameMonkeyBetReplyPacket(){}

        public GameMonkeyBetReplyPacket(
			int mPcId_//池子ID
			,int mBetIndex_//购买的动物下标0~15 0:8.2倍 1:猴 2:9.5倍 3:兔子 4:7.5倍 5:狮子 6:10.5倍 7:大象 8:8.2倍 9:鹿 10:9.5倍 11:熊猫 12:7.5倍 13:孔雀 14:11.5倍 15:老虎
			,int mTotalBetMoney_//这个动物的总下注
			,double mReaminMoney_//剩余分值
	)
	{
	    mPcId = mPcId_;
	    mBetIndex = mBetIndex_;
	    mTotalBetMoney = mTotalBetMoney_;
	    mReaminMoney = mReaminMoney_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8202);
	    buf.writeInt32(8206);
	    buf.writeInt32(mPcId);
	    buf.writeInt32(mBetIndex);
	    buf.writeInt32(mTotalBetMoney);
	    buf.writedouble(mReaminMoney);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8202 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    // Only 8206 passes here, so a bet request (8205) fed to this class throws instead of being
	    // read as a reply.
	    if(8206 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    mBetIndex = buf.readInt32();
	    mTotalBetMoney = buf.readInt32();
	    mReaminMoney = buf.readdouble();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mBetIndex="); builder.Append(mBetIndex); builder.Append("; ");
	    builder.Append("mTotalBetMoney="); builder.Append(mTotalBetMoney); builder.Append("; ");
	    builder.Append("mReaminMoney="); builder.Append(mReaminMoney); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameMonkeyBetReplyPacket clone()
        {
            var out_ = new GameMonkeyBetReplyPacket();
		out_.mPcId = mPcId;
		out_.mBetIndex = mBetIndex;
		out_.mTotalBetMoney = mTotalBetMoney;
		out_.mReaminMoney = mReaminMoney;
			return out_;
        }

};

/// <summary>
/// Start request of the monkey game that holds only the pool id, code pair 8202/8207. It writes
/// three header ints, the id and the end marker.
/// </summary>
public class GameMonekyStartPacket : Serializable
{
	public int mPcId;//池子ID


        public GameMonekyStartPacket(){}

        public GameMonekyStartPacket(
			int mPcId_//池子ID
	)
	{
	    mPcId = mPcId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8202);
	    buf.writeInt32(8207);
	    buf.writeInt32(mPcId);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8202 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8207 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameMonekyStartPacket clone()
        {
            var out_ = new GameMonekyStartPacket();
		out_.mPcId = mPcId;
			return out_;
        }

};

/// <summary>
/// Round result of the monkey game, code pair 8202/8208. It combines the drawn indices, the winning
/// entry, several prize amounts, the bet type and the remaining balance.
/// </summary>
public class GameMonekyStartReplyPacket : Serializable
{
	public int mPcId;//池子ID
	/// <summary>
	/// Its comment describes four values, but writeTo sends whatever length the array has after a
	/// count, and readFrom accepts any count; neither checks the length or the index ranges.
	/// </summary>
	public int[] mMonekyQueue;//开奖结果4个值 <运动会下标,大小王下标,倍数数组下标,超级下标> 运动会下标(猴:1 兔子:3 狮子:5 象:7 鹿:9 孔雀:13 老虎:15) 大小王下标(大王:17 小王:18) 倍数数组下标(0~25) 超级下标(超级:19 非超级:20)
	public MonkeyWinMultiple mWinner;//运动会动物和倍数
	public int mBetWin;//动物中心线开奖中奖
	/// <summary>
	/// Enum fields travel as variable-length ints through a cast to int, while the plain int fields
	/// use fixed Int32 writes.
	/// </summary>
	public MONKEY_JP_TYPE mJpType;//开奖结果
	public int mJpWin;//开奖奖励
	public int mJpHiter;//中奖次数
	public int mJpMultiple;//彩金翻倍的系数
	public MONKEY_BET_TYPE mZhHeXian;//揣合线0:揣中 1:揣合
	public int mZhHeXianWin;//揣合奖励
	public int mTotalWin;//总获奖
	public double mReaminMoney;//剩余分值


        public GameMonekyStartReplyPacket(){}

        public GameMonekyStartReplyPacket(
			int mPcId_//池子ID
			,int[] mMonekyQueue_//开奖结果4个值 <运动会下标,大小王下标,倍数数组下标,超级下标> 运动会下标(猴:1 兔子:3 狮子:5 象:7 鹿:9 孔雀:13 老虎:15) 大小王下标(大王:17 小王:18) 倍数数组下标(0~25) 超级下标(超级:19 非超级:20)
			,MonkeyWinMultiple mWinner_//运动会动物和倍数
			,int mBetWin_//动物中心线开奖中奖
			,MONKEY_JP_TYPE mJpType_//开奖结果
			,int mJpWin_//开奖奖励
			,int mJpHiter_//中奖次数
			,int mJpMultiple_//彩金翻倍的系数
			,MONKEY_BET_TYPE mZhHeXian_//揣合线0:揣中 1:揣合
			,int mZhHeXianWin_//揣合奖励
			,int mTotalWin_//总获奖
			,double mReaminMoney_//剩余分值
	)
	{
	    mPcId = mPcId_;
	    mMonekyQueue = mMonekyQueue_;
	    mWinner = mWinner_;
	    mBetWin = mBetWin_;
	    mJpType = mJpType_;
	    mJpWin = mJpWin_;
	    mJpHiter = mJpHiter_;
	    mJpMultiple = mJpMultiple_;
	    mZhHeXian = mZhHeXian_;
	    mZhHeXianWin = mZhHeXianWin_;
	    mTotalWin = mTotalWin_;
	    mReaminMoney = mReaminMoney_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8202);
	    buf.writeInt32(8208);
	    buf.writeInt32(mPcId);
	    	buf.writeInt32(mMonekyQueue.Count());
	foreach(int enum_obj in mMonekyQueue) {
		buf.writeInt32(enum_obj);
	}
	    // mWinner is written inline between the queue and mBetWin with no count before it, so its
	    // readFrom must consume exactly what its writeTo produced.
	    mWinner.writeTo(buf);
	    buf.writeInt32(mBetWin);
	    buf.writeVarInt32((int)mJpType);
	    buf.writeInt32(mJpWin);
	    buf.writeInt32(mJpHiter);
	    buf.writeInt32(mJpMultiple);
	    // The second enum in this packet, also sent as a varint; readFrom reads it at the same
	    // position, after mJpMultiple.
	    buf.writeVarInt32((int)mZhHeXian);
	    buf.writeInt32(mZhHeXianWin);
	    buf.writeInt32(mTotalWin);
	    buf.writedouble(mReaminMoney);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8202 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8208 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    {
			int size = buf.readInt32();
			mMonekyQueue = new int[size];
			int i = -1;
			while(++i<size) {
			 int enum_obj = buf.readInt32();mMonekyQueue[i]= enum_obj; 
			}
		}
	    // A new MonkeyWinMultiple is created before reading, so an object that held an earlier
	    // value is not refilled in place.
	    mWinner = new MonkeyWinMultiple();
	mWinner.readFrom(buf);
	    mBetWin = buf.readInt32();
	    // The cast accepts any number, so a value that is not a member of MONKEY_JP_TYPE still
	    // loads as an undefined enum value; the same holds for mZhHeXian below.
	    mJpType = (MONKEY_JP_TYPE)buf.readVarInt32();
	    mJpWin = buf.readInt32();
	    mJpHiter = buf.readInt32();
	    mJpMultiple = buf.readInt32();
	    mZhHeXian = (MONKEY_BET_TYPE)buf.readVarInt32();
	    mZhHeXianWin = buf.readInt32();
	    mTotalWin = buf.readInt32();
	    mReaminMoney = buf.readdouble();
	    
        }

        /// <summary>
        /// mWinner and mMonekyQueue are appended through their ToString, so the queue prints as its
        /// type name and not its numbers.
        /// </summary>
        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mMonekyQueue="); builder.Append(mMonekyQueue); builder.Append("; ");
	    builder.Append("mWinner="); builder.Append(mWinner); builder.Append("; ");
	    builder.Append("mBetWin="); builder.Append(mBetWin); builder.Append("; ");
	    builder.Append("mJpType="); builder.Append(mJpType); builder.Append("; ");
	    builder.Append("mJpWin="); builder.Append(mJpWin); builder.Append("; ");
	    builder.Append("mJpHiter="); builder.Append(mJpHiter); builder.Append("; ");
	    builder.Append("mJpMultiple="); builder.Append(mJpMultiple); builder.Append("; ");
	    builder.Append("mZhHeXian="); builder.Append(mZhHeXian); builder.Append("; ");
	    builder.Append("mZhHeXianWin="); builder.Append(mZhHeXianWin); builder.Append("; ");
	    builder.Append("mTotalWin="); builder.Append(mTotalWin); builder.Append("; ");
	    builder.Append("mReaminMoney="); builder.Append(mReaminMoney); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameMonekyStartReplyPacket clone()
        {
            var out_ = new GameMonekyStartReplyPacket();
		out_.mPcId = mPcId;
			out_.mMonekyQueue = new int[mMonekyQueue.Count()];
	for( int i = 0; i < mMonekyQueue.Count(); i++ ) {
		out_.mMonekyQueue[i] = mMonekyQueue[i];
	}
	    // Unlike the array elements in the other clone methods, mWinner is copied through its own
	    // clone. The int queue is copied value by value into a new array.
	    out_.mWinner = mWinner.clone();
		out_.mBetWin = mBetWin;
		out_.mJpType = mJpType;
		out_.mJpWin = mJpWin;
		out_.mJpHiter = mJpHiter;
		out_.mJpMultiple = mJpMultiple;
		out_.mZhHeXian = mZhHeXian;
		out_.mZhHeXianWin = mZhHeXianWin;
		out_.mTotalWin = mTotalWin;
		out_.mReaminMoney = mReaminMoney;
			return out_;
        }

};

/// <summary>
/// Leave request with pool and game ids. Its first header code is 32768 instead of a monkey or lamp
/// group code, and readFrom requires that value together with 8209.
/// </summary>
public class GameExitPacket : Serializable
{
	public int mPcId;//池子ID
	public int mGameId;//游戏ID


        public GameExitPacket(){}

        public GameExitPacket(
			int mPcId_//池子ID
			,int mGameId_//游戏ID
	)
	{
	    mPcId = mPcId_;
	    mGameId = mGameId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(32768);
	    buf.writeInt32(8209);
	    buf.writeInt32(mPcId);
	    buf.writeInt32(mGameId);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(32768 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8209 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    mGameId = buf.readInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mGameId="); builder.Append(mGameId); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameExitPacket clone()
        {
            var out_ = new GameExitPacket();
		out_.mPcId = mPcId;
		out_.mGameId = mGameId;
			return out_;
        }

};

/// <summary>
/// Init request of the lamp game, code pair 8210/8211, holding only the pool id.
/// </summary>
public class GameLampInitPacket : Serializable
{
	public int mPcId;//池子ID


        public GameLampInitPacket(){}

        public GameLampInitPacket(
			int mPcId_//池子ID
	)
	{
	    mPcId = mPcId_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8210);
	    buf.writeInt32(8211);
	    buf.writeInt32(mPcId);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8210 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8211 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameLampInitPacket clone()
        {
            var out_ = new GameLampInitPacket();
		out_.mPcId = mPcId;
			return out_;
        }

};

/// <summary>
/// One cell of the lamp board: index, row, column and card value. It writes no version, codes or
/// end marker, so it can be read back only where a container such as GameLampInitReplyPacket
/// expects it.
/// </summary>
public class GameLampTableItem : Serializable
{
	public int mIndex;//数组下标
	public int mRow;//行
	public int mColumn;//列
	public LAMP_CARD_TYPE mCardValue;//数值


        public GameLampTableItem(){}

        public GameLampTableItem(
			int mIndex_//数组下标
			,int mRow_//行
			,int mColumn_//列
			,LAMP_CARD_TYPE mCardValue_//数值
	)
	{
	    mIndex = mIndex_;
	    mRow = mRow_;
	    mColumn = mColumn_;
	    mCardValue = mCardValue_;
        }

        /// <summary>
        /// Writes three fixed Int32 values and one varint, in the order readFrom reads them back.
        /// </summary>
        public void writeTo(SerializeOutputStream buf)
        {
	    buf.writeInt32(mIndex);
	    buf.writeInt32(mRow);
	    buf.writeInt32(mColumn);
	    buf.writeVarInt32((int)mCardValue);
	    
        }

        public void readFrom(SerializeInputStream buf)
        {
	    mIndex = buf.readInt32();
	    mRow = buf.readInt32();
	    mColumn = buf.readInt32();
	    // Casts the varint back without a range check, so unknown card values load as undefined
	    // LAMP_CARD_TYPE values.
	    mCardValue = (LAMP_CARD_TYPE)buf.readVarInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mIndex="); builder.Append(mIndex); builder.Append("; ");
	    builder.Append("mRow="); builder.Append(mRow); builder.Append("; ");
	    builder.Append("mColumn="); builder.Append(mColumn); builder.Append("; ");
	    builder.Append("mCardValue="); builder.Append(mCardValue); builder.Append("; ");
	    return builder.ToString();
        }
        
        public GameLampTableItem clone()
        {
            var out_ = new GameLampTableItem();
		out_.mIndex = mIndex;
		out_.mRow = mRow;
		out_.mColumn = mColumn;
		out_.mCardValue = mCardValue;
			return out_;
        }

};

/// <summary>
/// One bettable line: its index, its displayed score and the list of board indices along it. Like
/// GameLampTableItem it has no header and is read only inside a container.
/// </summary>
public class GameLampLineItem : Serializable
{
	public int mLineIndex;//线的下标
	public int mShowValue;//线的分数
	/// <summary>
	/// Plain ints; nothing in this class checks them against the board items sent alongside.
	/// </summary>
	public int[] mTableItemIndexs;//每条线的桌子下标


        public GameLampLineItem(){}

        public GameLampLineItem(
			int mLineIndex_//线的下标
			,int mShowValue_//线的分数
			,int[] mTableItemIndexs_//每条线的桌子下标
	)
	{
	    mLineIndex = mLineIndex_;
	    mShowValue = mShowValue_;
	    mTableItemIndexs = mTableItemIndexs_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
	    buf.writeInt32(mLineIndex);
	    buf.writeInt32(mShowValue);
	    	// The count precedes the indices so that readFrom can size mTableItemIndexs; an empty
	    	// line writes just 0.
	    	buf.writeInt32(mTableItemIndexs.Count());
	foreach(int enum_obj in mTableItemIndexs) {
		buf.writeInt32(enum_obj);
	}
	    
        }

        public void readFrom(SerializeInputStream buf)
        {
	    mLineIndex = buf.readInt32();
	    mShowValue = buf.readInt32();
	    {
			// Size 0 leaves an empty array, and a negative size makes the allocation throw
			// OverflowException.
			int size = buf.readInt32();
			mTableItemIndexs = new int[size];
			int i = -1;
			while(++i<size) {
			 int enum_obj = buf.readInt32();mTableItemIndexs[i]= enum_obj; 
			}
		}
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mLineIndex="); builder.Append(mLineIndex); builder.Append("; ");
	    builder.Append("mShowValue="); builder.Append(mShowValue); builder.Append("; ");
	    builder.Append("mTableItemIndexs="); builder.Append(mTableItemIndexs); builder.Append("; ");
	    return builder.ToString();
        }
        
        /// <summary>
        /// The index array is copied value by value, so the clone shares no array with the
        /// original.
        /// </summary>
        public GameLampLineItem clone()
        {
            var out_ = new GameLampLineItem();
		out_.mLineIndex = mLineIndex;
		out_.mShowValue = mShowValue;
			out_.mTableItemIndexs = new int[mTableItemIndexs.Count()];
	for( int i = 0; i < mTableItemIndexs.Count(); i++ ) {
		out_.mTableItemIndexs[i] = mTableItemIndexs[i];
	}
		return out_;
        }

};

/// <summary>
/// Lamp board state, code pair 8210/8212: the board cells, the lines, four jackpot amounts, a tank
/// flag and the game state. Unlike the other replies it carries no pool id.
/// </summary>
public class GameLampInitReplyPacket : Serializable
{
	public GameLampTableItem[] mLampItems;//游戏桌子上元素
	public GameLampLineItem[] mLampLineItems;//可押注的线路信息
	public int mJpMiniMoney;//迷你JP当前的金钱
	public int mJpMinorMoney;//次级JP当前的手机
	public int mJpMajor;//大级JP当前的手机
	public int mJpGrand;//特大JP当前的手机
	public LAMP_TANKS_ENERGE mTanksEnerge;//是否坦克可能出现
	/// <summary>
	/// Held as a float and sent with writefloat, although its comment lists the states 0, 1 and 2,
	/// so readers compare against those values as floats.
	/// </summary>
	public float mGameState;//游戏状态 0 准备游戏 1 游戏中 2 开结果中


        public GameLampInitReplyPacket(){}

        public GameLampInitReplyPacket(
			GameLampTableItem[] mLampItems_//游戏桌子上元素
			,GameLampLineItem[] mLampLineItems_//可押注的线路信息
			,int mJpMiniMoney_//迷你JP当前的金钱
			,int mJpMinorMoney_//次级JP当前的手机
			,int mJpMajor_//大级JP当前的手机
			,int mJpGrand_//特大JP当前的手机
			,LAMP_TANKS_ENERGE mTanksEnerge_//是否坦克可能出现
			,float mGameState_//游戏状态 0 准备游戏 1 游戏中 2 开结果中
	)
	{
	    mLampItems = mLampItems_;
	    mLampLineItems = mLampLineItems_;
	    mJpMiniMoney = mJpMiniMoney_;
	    mJpMinorMoney = mJpMinorMoney_;
	    mJpMajor = mJpMajor_;
	    mJpGrand = mJpGrand_;
	    mTanksEnerge = mTanksEnerge_;
	    mGameState = mGameState_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8210);
	    buf.writeInt32(8212);
	    	// Cells are written before lines, and readFrom builds mLampItems first and
	    	// mLampLineItems second, so the two loops must stay in this order. For example, 2
	    	// cells and 1 line write 2, cell, cell, 1, line.
	    	buf.writeInt32(mLampItems.Count());
	foreach(GameLampTableItem enum_obj in mLampItems) {
		enum_obj.writeTo(buf);
	}
	    	buf.writeInt32(mLampLineItems.Count());
	foreach(GameLampLineItem enum_obj in mLampLineItems) {
		enum_obj.writeTo(buf);
	}
	    buf.writeInt32(mJpMiniMoney);
	    buf.writeInt32(mJpMinorMoney);
	    buf.writeInt32(mJpMajor);
	    buf.writeInt32(mJpGrand);
	    buf.writeVarInt32((int)mTanksEnerge);
	    // The last field, written with writefloat; readFrom must use readfloat at the same point,
	    // or write_end's data would be misread.
	    buf.writefloat(mGameState);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8210 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    if(8212 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    {
			// Each size is read right before its loop; 0 gives an empty array, and a negative
			// value throws OverflowException at allocation.
			int size = buf.readInt32();
			mLampItems = new GameLampTableItem[size];
			int i = -1;
			while(++i<size) {
			 GameLampTableItem enum_obj = new GameLampTableItem(); enum_obj.readFrom(buf); mLampItems[i]= enum_obj; 
			}
		}
	    {
			int size = buf.readInt32();
			mLampLineItems = new GameLampLineItem[size];
			int i = -1;
			while(++i<size) {
			 GameLampLineItem enum_obj = new GameLampLineItem(); enum_obj.readFrom(buf); mLampLineItems[i]= enum_obj; 
			}
		}
	    mJpMiniMoney = buf.readInt32();
	    mJpMinorMoney = buf.readInt32();
	    mJpMajor = buf.readInt32();
	    mJpGrand = buf.readInt32();
	    mTanksEnerge = (LAMP_TANKS_ENERGE)buf.readVarInt32();
	    // Read last and with readfloat, matching writefloat in writeTo.
	    mGameState = buf.readfloat();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mLampItems="); builder.Append(mLampItems); builder.Append("; ");
	    builder.Append("mLampLineItems="); builder.Append(mLampLineItems); builder.Append("; ");
	    builder.Append("mJpMiniMoney="); builder.Append(mJpMiniMoney); builder.Append("; ");
	    builder.Append("mJpMinorMoney="); builder.Append(mJpMinorMoney); builder.Append("; ");
	    builder.Append("mJpMajor="); builder.Append(mJpMajor); builder.Append("; ");
	    builder.Append("mJpGrand="); builder.Append(mJpGrand); builder.Append("; ");
	    builder.Append("mTanksEnerge="); builder.Append(mTanksEnerge); builder.Append("; ");
	    builder.Append("mGameState="); builder.Append(mGameState); builder.Append("; ");
	    return builder.ToString();
        }
        
        /// <summary>
        /// New arrays are filled by plain assignment, so the board cells and lines themselves are
        /// shared with the original, not cloned.
        /// </summary>
        public GameLampInitReplyPacket clone()
        {
            var out_ = new GameLampInitReplyPacket();
			out_.mLampItems = new GameLampTableItem[mLampItems.Count()];
	for( int i = 0; i < mLampItems.Count(); i++ ) {
		out_.mLampItems[i] = mLampItems[i];
	}
			out_.mLampLineItems = new GameLampLineItem[mLampLineItems.Count()];
	for( int i = 0; i < mLampLineItems.Count(); i++ ) {
		out_.mLampLineItems[i] = mLampLineItems[i];
	}
		out_.mJpMiniMoney = mJpMiniMoney;
		out_.mJpMinorMoney = mJpMinorMoney;
		out_.mJpMajor = mJpMajor;
		out_.mJpGrand = mJpGrand;
		out_.mTanksEnerge = mTanksEnerge;
		out_.mGameState = mGameState;
			return out_;
        }

};

/// <summary>
/// Bet of the lamp game, code pair 8210/8213, made of three Int32 values: pool id, line choice and
/// stake.
/// </summary>
public class GameLampBetPacket : Serializable
{
	public int mPcId;//池子ID
	/// <summary>
	/// Sent as given; its comment lists 1, 2, 5, 3 and 10, but no check happens here.
	/// </summary>
	public int mLineIndex;//下注的线数 1,2,5,3,10
	/// <summary>
	/// Following its comment, the stake is lines × n × 100; for example, 5 lines with n = 2 gives
	/// 1000. The packet itself stores whatever value it receives.
	/// </summary>
	public int mBetMoney;//下注的钱数 <线* n*100>


        public GameLampBetPacket(){}

        public GameLampBetPacket(
			int mPcId_//池子ID
			,int mLineIndex_//下注的线数 1,2,5,3,10
			,int mBetMoney_//下注的钱数 <线* n*100>
	)
	{
	    mPcId = mPcId_;
	    mLineIndex = mLineIndex_;
	    mBetMoney = mBetMoney_;
        }

        public void writeTo(SerializeOutputStream buf)
        {
            buf.writeInt32(0); // 版本号
	    buf.writeInt32(8210);
	    buf.writeInt32(8213);
	    buf.writeInt32(mPcId);
	    buf.writeInt32(mLineIndex);
	    buf.writeInt32(mBetMoney);
	    
            buf.write_end();
        }

        public void readFrom(SerializeInputStream buf)
        {
            int version = buf.readInt32(); // 版本号
	    if(8210 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    // Only 8213 is accepted, so a lamp init request or init reply fed to this class throws
	    // DeserializeException.
	    if(8213 != buf.readInt32()) { throw new SerializeInputStream.DeserializeException(); }
	    mPcId = buf.readInt32();
	    mLineIndex = buf.readInt32();
	    mBetMoney = buf.readInt32();
	    
        }

        public string toString()
        {
            StringBuilder builder = new StringBuilder();
	    builder.Append("mPcId="); builder.Append(mPcId); builder.Append("; ");
	    builder.Append("mLineIndex="); builder.Append(mLineIndex); builder.Append("; ");
	    builder.Append("mBetMoney="); builder.Append(mBetMoney); builder.Append("; ");
	    return builder.ToString();
        }
        
        /// <summary>
        /// All three fields are ints, so the copy is fully independent of the original.
        /// </summary>
        public GameLampBetPacket clone()
        {
            var out_ = new GameLampBetPacket();
		out_.mPcId = mPcId;
		out_.mLineIndex = mLineIndex;
		out_.mBetMoney = mBetMoney;
			return out_;
        }

};
}
