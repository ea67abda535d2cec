/*
 * Defines message classes that each implement Serializable by turning their public fields into a
 * stream of values and back. Every message except SData has a writeTo that emits a leading Int32
 * of 0, then one or two Int32 type codes, then its fields in a fixed order, and then calls
 * write_end. Its readFrom consumes the same sequence, discards the first Int32, and throws
 * DeserializeException as soon as a type code differs. SData carries no header and is only written
 * and read inline, entry by entry, inside RefreshAllPlayerReplyPacket. Each class also has a
 * toString that lists its fields as name=value pairs, and a clone that copies the fields into a
 * fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using global;

namespace packet
{
	/// <summary>
	/// Message with type code 32785 whose body is two Int32 values, the pc id and then the error
	/// code.
	/// </summary>
	public class TransferPlayerCreaditReplyPacket :Serializable 
	{
		public int mPcId;
		public int mErrorCode;
		/// <summary>
		/// Leaves both fields at 0, so an instance can be filled later by readFrom or by clone.
		/// </summary>
		public TransferPlayerCreaditReplyPacket()
		{
		}
		public TransferPlayerCreaditReplyPacket(int mPcId_,int mErrorCode_)
		{
			mPcId = mPcId_;
			mErrorCode = mErrorCode_;
		}

		/// <summary>
		/// Field order here must match readFrom exactly, because no field names or tags go on the
		/// wire. For mPcId 7 and mErrorCode 2, the Int32 sequence before write_end is 0, 32785, 7,
		/// 2.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(32785);
			buf.writeInt32(mPcId);
			buf.writeInt32(mErrorCode);
			buf.write_end();
		}
		
		/// <summary>
		/// Checks the type code before touching any field, so a buffer with the wrong code leaves
		/// mPcId and mErrorCode at their previous values.
		/// </summary>
		public void readFrom(SerializeInputStream buf)
		{
			// The value is read only to advance past it, and nothing in this class compares it
			// with the data that follows.
			buf.readInt32();	// len
			if(32785 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			mPcId = buf.readInt32();
			mErrorCode = buf.readInt32();
		}
		
		/// <summary>
		/// The lower-case name makes this a separate method from object.ToString, so string
		/// formatting does not call it. For mPcId 7 and mErrorCode 2 it returns "mPcId=7;
		/// mErrorCode=2; " with a trailing space.
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("mPcId=");
			buf.Append(mPcId);
			buf.Append("; ");
			buf.Append("mErrorCode=");
			buf.Append(mErrorCode);
			buf.Append("; ");
			return buf.ToString();
		}
		
		/// <summary>
		/// Builds the copy through the parameterless constructor and then assigns each field. Both
		/// fields are value types, so the copy is independent of the source.
		/// </summary>
		public TransferPlayerCreaditReplyPacket clone()
		{
			TransferPlayerCreaditReplyPacket ret = new TransferPlayerCreaditReplyPacket();
			ret.mPcId = mPcId;
			ret.mErrorCode = mErrorCode;
			return ret;
		}
	};

	/// <summary>
	/// Entry type for the player list in RefreshAllPlayerReplyPacket. Unlike the other classes it
	/// writes no length slot and no type code, so it cannot be recognized on its own and must be
	/// read at a position the enclosing packet already knows.
	/// </summary>
	public class SData :Serializable 
	{
		public int mPcId;
		public string mName;
		public SData()
		{
		}
		public SData(int mPcId_,string mName_)
		{
			mPcId = mPcId_;
			mName = mName_;
		}

		/// <summary>
		/// Writes only the Int32 and then the string, which is the order readFrom expects.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(mPcId);
			buf.writeString(mName);
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			mPcId = buf.readInt32();
			mName = buf.readString();
		}
		
		/// <summary>
		/// Produces the same name=value layout as the message classes, for example "mPcId=3;
		/// mName=abc; ".
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("mPcId=");
			buf.Append(mPcId);
			buf.Append("; ");
			buf.Append("mName=");
			buf.Append(mName);
			buf.Append("; ");
			return buf.ToString();
		}
		
		/// <summary>
		/// mName is a string, and strings are immutable, so sharing the reference still gives an
		/// independent copy.
		/// </summary>
		public SData clone()
		{
			SData ret = new SData();
			ret.mPcId = mPcId;
			ret.mName = mName;
			return ret;
		}
	};

	/// <summary>
	/// Request with type code 32780 carrying an Int32 pc id and a 64-bit request id.
	/// </summary>
	public class RefreshAllPlayerPacket :Serializable 
	{
		public int mPcId;
		public long mRequestId;
		public RefreshAllPlayerPacket()
		{
		}
		public RefreshAllPlayerPacket(int mPcId_,long mRequestId_)
		{
			mPcId = mPcId_;
			mRequestId = mRequestId_;
		}

		/// <summary>
		/// mRequestId is written with writeInt64 and read back with readInt64. Changing either
		/// width on one side alone would shift every later value in the stream.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(32780);
			buf.writeInt32(mPcId);
			buf.writeInt64(mRequestId);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(32780 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			mPcId = buf.readInt32();
			mRequestId = buf.readInt64();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("mPcId=");
			buf.Append(mPcId);
			buf.Append("; ");
			buf.Append("mRequestId=");
			buf.Append(mRequestId);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public RefreshAllPlayerPacket clone()
		{
			RefreshAllPlayerPacket ret = new RefreshAllPlayerPacket();
			ret.mPcId = mPcId;
			ret.mRequestId = mRequestId;
			return ret;
		}
	};

	/// <summary>
	/// Reply with type code 32781 that carries a request id followed by a counted list of SData
	/// entries.
	/// </summary>
	public class RefreshAllPlayerReplyPacket :Serializable 
	{
		public long mRequestId;
		public SData[] mPlayers;
		public RefreshAllPlayerReplyPacket()
		{
		}
		public RefreshAllPlayerReplyPacket(long mRequestId_,SData[] mPlayers_)
		{
			mRequestId = mRequestId_;
			mPlayers = mPlayers_;
		}

		/// <summary>
		/// Writes the element count ahead of the elements so readFrom knows how many SData entries
		/// to read. mPlayers must be non-null here, because Count() and foreach throw on null. With
		/// two players, the body is the Int64 id, then 2, then each player's Int32 and string.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(32781);
			buf.writeInt64(mRequestId);
			buf.writeInt32(mPlayers.Count());
			foreach(var _item in mPlayers)
			{
				_item.writeTo(buf);
			}
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(32781 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			mRequestId = buf.readInt64();
			// Reads back the count that writeTo placed ahead of the entries.
			var _len = buf.readInt32();
			// A negative count is rejected. A count of 0 passes and leaves mPlayers as an empty
			// array rather than null.
			if(_len < 0)
			{
				throw (new SerializeInputStream.DeserializeException());
			}
			// Entries are collected in a list and turned into an array only after all of them are
			// read. If one entry fails to parse, mPlayers keeps its previous value.
			var _players = new List<SData>();
			// Starting at -1 with a pre-increment runs the body exactly _len times, with __i going
			// from 0 to _len-1. For _len 3 it reads three entries.
			int __i = -1;
			while(++__i < _len)
			{
				// Each entry is read straight from the current stream position, because SData has
				// no header of its own.
				var _item = new SData();
				_item.readFrom(buf);
				_players.Add(_item);
			}
			mPlayers = _players.ToArray();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("mRequestId=");
			buf.Append(mRequestId);
			buf.Append("; ");
			buf.Append("mPlayers=");
			buf.Append(mPlayers);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public RefreshAllPlayerReplyPacket clone()
		{
			RefreshAllPlayerReplyPacket ret = new RefreshAllPlayerReplyPacket();
			ret.mRequestId = mRequestId;
			// Only the array itself is new. It holds the same SData objects as the source, so
			// editing an entry through one packet shows in the other.
			ret.mPlayers = new SData[mPlayers.Count()];
			for(int i=0; i<mPlayers.Count(); ++i)
			{
				ret.mPlayers[i] = mPlayers[i];
			}
			return ret;
		}
	};

	/// <summary>
	/// Message with type code 4124 and no fields. Its whole stream is the 0 slot followed by the
	/// code.
	/// </summary>
	public class KeepAlivePacket :Serializable 
	{
		public KeepAlivePacket()
		{
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4124);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4124 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
		}
		
		/// <summary>
		/// With no fields to list, the result is always an empty string.
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			return buf.ToString();
		}
		
		public KeepAlivePacket clone()
		{
			KeepAlivePacket ret = new KeepAlivePacket();
			return ret;
		}
	};

	/// <summary>
	/// Message with type code 16390 carrying a single string, playerNmae.
	/// </summary>
	public class NetWorkUserLoginPacket :Serializable 
	{
		public string playerNmae;
		public NetWorkUserLoginPacket()
		{
		}
		public NetWorkUserLoginPacket(string playerNmae_)
		{
			playerNmae = playerNmae_;
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(16390);
			buf.writeString(playerNmae);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(16390 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			playerNmae = buf.readString();
		}
		
		/// <summary>
		/// For a playerNmae of "abc" this returns "playerNmae=abc; ".
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("playerNmae=");
			buf.Append(playerNmae);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public NetWorkUserLoginPacket clone()
		{
			NetWorkUserLoginPacket ret = new NetWorkUserLoginPacket();
			ret.playerNmae = playerNmae;
			return ret;
		}
	};

	/// <summary>
	/// Reply with type code 16391 whose body is a string followed by two Int32 values, in the order
	/// counter_server, port, err.
	/// </summary>
	public class NetWorkUserLoginReplyPacket :Serializable 
	{
		public string counter_server;
		public int port;
		public int err;
		public NetWorkUserLoginReplyPacket()
		{
		}
		public NetWorkUserLoginReplyPacket(string counter_server_,int port_,int err_)
		{
			counter_server = counter_server_;
			port = port_;
			err = err_;
		}

		/// <summary>
		/// port and err are both Int32 values. Reordering them here without the same change in
		/// readFrom would swap them silently, since nothing in the stream tells them apart.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(16391);
			buf.writeString(counter_server);
			buf.writeInt32(port);
			buf.writeInt32(err);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(16391 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			counter_server = buf.readString();
			port = buf.readInt32();
			err = buf.readInt32();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("counter_server=");
			buf.Append(counter_server);
			buf.Append("; ");
			buf.Append("port=");
			buf.Append(port);
			buf.Append("; ");
			buf.Append("err=");
			buf.Append(err);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public NetWorkUserLoginReplyPacket clone()
		{
			NetWorkUserLoginReplyPacket ret = new NetWorkUserLoginReplyPacket();
			ret.counter_server = counter_server;
			ret.port = port;
			ret.err = err;
			return ret;
		}
	};

	/// <summary>
	/// Reply that uses two type codes, 4099 then 4103, and mixes Int32, double, string and bool
	/// fields.
	/// </summary>
	public class PcoperateMachineLoginReplyPacket :Serializable 
	{
		public int err_code;
		public int pc_id;
		public double money;
		public string counter_name;
		public bool startImadely;
		public PcoperateMachineLoginReplyPacket()
		{
		}
		public PcoperateMachineLoginReplyPacket(int err_code_,int pc_id_,double money_,string counter_name_,bool startImadely_)
		{
			err_code = err_code_;
			pc_id = pc_id_;
			money = money_;
			counter_name = counter_name_;
			startImadely = startImadely_;
		}

		/// <summary>
		/// Both type codes are written before any field, and readFrom checks them in the same
		/// order.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4099);
			buf.writeInt32(4103);
			buf.writeInt32(err_code);
			buf.writeInt32(pc_id);
			// money is written with writedouble and must be read back with readdouble for the
			// string and bool that follow to line up.
			buf.writedouble(money);
			buf.writeString(counter_name);
			buf.writeBool(startImadely);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4099 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			// Reached only after the first code matched. A mismatch on either code throws
			// DeserializeException before any field is read.
			if(4103 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			err_code = buf.readInt32();
			pc_id = buf.readInt32();
			money = buf.readdouble();
			counter_name = buf.readString();
			startImadely = buf.readBool();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("err_code=");
			buf.Append(err_code);
			buf.Append("; ");
			buf.Append("pc_id=");
			buf.Append(pc_id);
			buf.Append("; ");
			buf.Append("money=");
			buf.Append(money);
			buf.Append("; ");
			buf.Append("counter_name=");
			buf.Append(counter_name);
			buf.Append("; ");
			buf.Append("startImadely=");
			buf.Append(startImadely);
			buf.Append("; ");
			return buf.ToString();
		}
		
		/// <summary>
		/// Every field is a value type or a string, so plain assignment gives an independent copy.
		/// </summary>
		public PcoperateMachineLoginReplyPacket clone()
		{
			PcoperateMachineLoginReplyPacket ret = new PcoperateMachineLoginReplyPacket();
			ret.err_code = err_code;
			ret.pc_id = pc_id;
			ret.money = money;
			ret.counter_name = counter_name;
			ret.startImadely = startImadely;
			return ret;
		}
	};

	/// <summary>
	/// Message with type code 4123 carrying an Int32 userId followed by a string brocastMsg.
	/// </summary>
	public class CounterBrocastMsgPacket :Serializable 
	{
		public int userId;
		public string brocastMsg;
		public CounterBrocastMsgPacket()
		{
		}
		public CounterBrocastMsgPacket(int userId_,string brocastMsg_)
		{
			userId = userId_;
			brocastMsg = brocastMsg_;
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4123);
			buf.writeInt32(userId);
			buf.writeString(brocastMsg);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4123 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			userId = buf.readInt32();
			brocastMsg = buf.readString();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("userId=");
			buf.Append(userId);
			buf.Append("; ");
			buf.Append("brocastMsg=");
			buf.Append(brocastMsg);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public CounterBrocastMsgPacket clone()
		{
			CounterBrocastMsgPacket ret = new CounterBrocastMsgPacket();
			ret.userId = userId;
			ret.brocastMsg = brocastMsg;
			return ret;
		}
	};

	/// <summary>
	/// Message with type code 4125 whose body is two Int32 values, pcId and then err.
	/// </summary>
	public class PcoperateForceEscPlayerPacket :Serializable 
	{
		public int pcId;
		public int err;
		public PcoperateForceEscPlayerPacket()
		{
		}
		public PcoperateForceEscPlayerPacket(int pcId_,int err_)
		{
			pcId = pcId_;
			err = err_;
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4125);
			buf.writeInt32(pcId);
			buf.writeInt32(err);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4125 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			pcId = buf.readInt32();
			err = buf.readInt32();
		}
		
		/// <summary>
		/// For pcId 4 and err 0 this returns "pcId=4; err=0; ".
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("pcId=");
			buf.Append(pcId);
			buf.Append("; ");
			buf.Append("err=");
			buf.Append(err);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public PcoperateForceEscPlayerPacket clone()
		{
			PcoperateForceEscPlayerPacket ret = new PcoperateForceEscPlayerPacket();
			ret.pcId = pcId;
			ret.err = err;
			return ret;
		}
	};

	/// <summary>
	/// Message that uses the code pair 32768 then 32776, followed by three Int32 fields and a
	/// string.
	/// </summary>
	public class UpdateDeskIdPacket :Serializable 
	{
		public int gameId;
		public int deskId;
		public int occupy;
		public string player;
		public UpdateDeskIdPacket()
		{
		}
		public UpdateDeskIdPacket(int gameId_,int deskId_,int occupy_,string player_)
		{
			gameId = gameId_;
			deskId = deskId_;
			occupy = occupy_;
			player = player_;
		}

		/// <summary>
		/// The string is written last, after gameId, deskId and occupy, and readFrom reads it in
		/// that same position.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(32768);
			buf.writeInt32(32776);
			buf.writeInt32(gameId);
			buf.writeInt32(deskId);
			buf.writeInt32(occupy);
			buf.writeString(player);
			buf.write_end();
		}
		
		/// <summary>
		/// Both codes must match, first 32768 and then 32776, before any of the four fields is
		/// assigned.
		/// </summary>
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(32768 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			if(32776 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			gameId = buf.readInt32();
			deskId = buf.readInt32();
			occupy = buf.readInt32();
			player = buf.readString();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("gameId=");
			buf.Append(gameId);
			buf.Append("; ");
			buf.Append("deskId=");
			buf.Append(deskId);
			buf.Append("; ");
			buf.Append("occupy=");
			buf.Append(occupy);
			buf.Append("; ");
			buf.Append("player=");
			buf.Append(player);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public UpdateDeskIdPacket clone()
		{
			UpdateDeskIdPacket ret = new UpdateDeskIdPacket();
			ret.gameId = gameId;
			ret.deskId = deskId;
			ret.occupy = occupy;
			ret.player = player;
			return ret;
		}
	};

	/// <summary>
	/// One of four classes here whose first type code is 4117. The second code, 4118 here, is what
	/// sets it apart from Game7PKINGReplyPacket (4119), Game7pkUpdateBigBouns (4126) and
	/// Game7PKSettingPacket (4120).
	/// </summary>
	public class Game7PKINGPacket :Serializable 
	{
		public int m_pcID;
		public int m_nextBet;
		public Game7PKINGPacket()
		{
		}
		public Game7PKINGPacket(int m_pcID_,int m_nextBet_)
		{
			m_pcID = m_pcID_;
			m_nextBet = m_nextBet_;
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4117);
			buf.writeInt32(4118);
			buf.writeInt32(m_pcID);
			buf.writeInt32(m_nextBet);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4117 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			// A buffer holding one of the other 4117 messages passes the first check and is
			// rejected here on the second code.
			if(4118 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			m_pcID = buf.readInt32();
			m_nextBet = buf.readInt32();
		}
		
		/// <summary>
		/// For m_pcID 2 and m_nextBet 10 this returns "m_pcID=2; m_nextBet=10; ".
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("m_pcID=");
			buf.Append(m_pcID);
			buf.Append("; ");
			buf.Append("m_nextBet=");
			buf.Append(m_nextBet);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public Game7PKINGPacket clone()
		{
			Game7PKINGPacket ret = new Game7PKINGPacket();
			ret.m_pcID = m_pcID;
			ret.m_nextBet = m_nextBet;
			return ret;
		}
	};

	/// <summary>
	/// Reply with codes 4117 and 4119. Its body mixes scalars with four int arrays whose sizes are
	/// fixed by readFrom. With those sizes, the codes are followed by 44 Int32 values
	/// (4+5+4+4+10+2+9+6) and then one bool.
	/// </summary>
	public class Game7PKINGReplyPacket :Serializable 
	{
		public int m_pcID;
		public int m_houseID;
		public int m_bounsCredit;
		public int m_bounsID;
		/// <summary>
		/// readFrom always makes this array 5 entries long.
		/// </summary>
		public int[] m_appendWins;
		public int m_betUnitIndex;
		public int m_credit;
		public int m_nextBet;
		public int m_JP;
		/// <summary>
		/// readFrom always makes this array 4 entries long.
		/// </summary>
		public int[] m_bets;
		/// <summary>
		/// readFrom always makes this array 10 entries long.
		/// </summary>
		public int[] m_wins;
		public int m_whichWin;
		public int m_whichAppendWin;
		/// <summary>
		/// readFrom always makes this array 9 entries long.
		/// </summary>
		public int[] m_cards;
		public int m_rng;
		public int m_error;
		public int m_bankCredit;
		public int m_whichiJP;
		public int m_jpValue;
		public int m_isDouble;
		public bool m_isBigBouns;
		public Game7PKINGReplyPacket()
		{
		}
		public Game7PKINGReplyPacket(int m_pcID_,int m_houseID_,int m_bounsCredit_,int m_bounsID_,int[] m_appendWins_,int m_betUnitIndex_,int m_credit_,int m_nextBet_,int m_JP_,int[] m_bets_,int[] m_wins_,int m_whichWin_,int m_whichAppendWin_,int[] m_cards_,int m_rng_,int m_error_,int m_bankCredit_,int m_whichiJP_,int m_jpValue_,int m_isDouble_,bool m_isBigBouns_)
		{
			m_pcID = m_pcID_;
			m_houseID = m_houseID_;
			m_bounsCredit = m_bounsCredit_;
			m_bounsID = m_bounsID_;
			m_appendWins = m_appendWins_;
			m_betUnitIndex = m_betUnitIndex_;
			m_credit = m_credit_;
			m_nextBet = m_nextBet_;
			m_JP = m_JP_;
			m_bets = m_bets_;
			m_wins = m_wins_;
			m_whichWin = m_whichWin_;
			m_whichAppendWin = m_whichAppendWin_;
			m_cards = m_cards_;
			m_rng = m_rng_;
			m_error = m_error_;
			m_bankCredit = m_bankCredit_;
			m_whichiJP = m_whichiJP_;
			m_jpValue = m_jpValue_;
			m_isDouble = m_isDouble_;
			m_isBigBouns = m_isBigBouns_;
		}

		/// <summary>
		/// All four arrays must be non-null, because foreach throws on null. Their lengths decide
		/// where later fields land: one extra entry in m_appendWins would be read back as
		/// m_betUnitIndex, shifting every following field by one.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4117);
			buf.writeInt32(4119);
			buf.writeInt32(m_pcID);
			buf.writeInt32(m_houseID);
			buf.writeInt32(m_bounsCredit);
			buf.writeInt32(m_bounsID);
			// The arrays are written with no count, as readFrom reads them at fixed sizes 5, 4, 10 and 9.
			foreach(var _item in m_appendWins)
			{
				buf.writeInt32(_item);
			}
			buf.writeInt32(m_betUnitIndex);
			buf.writeInt32(m_credit);
			buf.writeInt32(m_nextBet);
			buf.writeInt32(m_JP);
			foreach(var _item in m_bets)
			{
				buf.writeInt32(_item);
			}
			foreach(var _item in m_wins)
			{
				buf.writeInt32(_item);
			}
			buf.writeInt32(m_whichWin);
			buf.writeInt32(m_whichAppendWin);
			foreach(var _item in m_cards)
			{
				buf.writeInt32(_item);
			}
			buf.writeInt32(m_rng);
			buf.writeInt32(m_error);
			buf.writeInt32(m_bankCredit);
			buf.writeInt32(m_whichiJP);
			buf.writeInt32(m_jpValue);
			buf.writeInt32(m_isDouble);
			buf.writeBool(m_isBigBouns);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4117 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			if(4119 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			m_pcID = buf.readInt32();
			m_houseID = buf.readInt32();
			m_bounsCredit = buf.readInt32();
			m_bounsID = buf.readInt32();
			// The size comes from this constant, not from the stream, so changing it means
			// changing every writer of this message as well.
			var _len = 5;
			m_appendWins = new int[_len];
			// Same pre-increment loop as elsewhere: for _len 5, __i takes the values 0 through 4.
			int __i = -1;
			while(++__i < _len)
			{
				var _item = buf.readInt32();

				m_appendWins[__i] = _item;
			}
			m_betUnitIndex = buf.readInt32();
			m_credit = buf.readInt32();
			m_nextBet = buf.readInt32();
			m_JP = buf.readInt32();
			// Read only after the four scalars that follow m_appendWins.
			var _len02 = 4;
			m_bets = new int[_len02];
			int __j = -1;
			while(++__j < _len02)
			{
				var _item02 = buf.readInt32();

				m_bets[__j] = _item02;
			}
			// Read directly after m_bets, with no scalar in between.
			var _len03 = 10;
			m_wins = new int[_len03];
			int __k = -1;
			while(++__k < _len03)
			{
				var _item03 = buf.readInt32();

				m_wins[__k] = _item03;
			}
			m_whichWin = buf.readInt32();
			m_whichAppendWin = buf.readInt32();
			// Read after m_whichWin and m_whichAppendWin.
			var _len04 = 9;
			m_cards = new int[_len04];
			int __l = -1;
			while(++__l < _len04)
			{
				var _item04 = buf.readInt32();

				m_cards[__l] = _item04;
			}
			m_rng = buf.readInt32();
			m_error = buf.readInt32();
			m_bankCredit = buf.readInt32();
			m_whichiJP = buf.readInt32();
			m_jpValue = buf.readInt32();
			m_isDouble = buf.readInt32();
			// m_isDouble was read as an Int32, and only this last field is read as a bool,
			// matching the writeBool at the end of writeTo.
			m_isBigBouns = buf.readBool();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("m_pcID=");
			buf.Append(m_pcID);
			buf.Append("; ");
			buf.Append("m_houseID=");
			buf.Append(m_houseID);
			buf.Append("; ");
			buf.Append("m_bounsCredit=");
			buf.Append(m_bounsCredit);
			buf.Append("; ");
			buf.Append("m_bounsID=");
			buf.Append(m_bounsID);
			buf.Append("; ");
			buf.Append("m_appendWins=");
			buf.Append(m_appendWins);
			buf.Append("; ");
			buf.Append("m_betUnitIndex=");
			buf.Append(m_betUnitIndex);
			buf.Append("; ");
			buf.Append("m_credit=");
			buf.Append(m_credit);
			buf.Append("; ");
			buf.Append("m_nextBet=");
			buf.Append(m_nextBet);
			buf.Append("; ");
			buf.Append("m_JP=");
			buf.Append(m_JP);
			buf.Append("; ");
			buf.Append("m_bets=");
			buf.Append(m_bets);
			buf.Append("; ");
			buf.Append("m_wins=");
			buf.Append(m_wins);
			buf.Append("; ");
			buf.Append("m_whichWin=");
			buf.Append(m_whichWin);
			buf.Append("; ");
			buf.Append("m_whichAppendWin=");
			buf.Append(m_whichAppendWin);
			buf.Append("; ");
			buf.Append("m_cards=");
			buf.Append(m_cards);
			buf.Append("; ");
			buf.Append("m_rng=");
			buf.Append(m_rng);
			buf.Append("; ");
			buf.Append("m_error=");
			buf.Append(m_error);
			buf.Append("; ");
			buf.Append("m_bankCredit=");
			buf.Append(m_bankCredit);
			buf.Append("; ");
			buf.Append("m_whichiJP=");
			buf.Append(m_whichiJP);
			buf.Append("; ");
			buf.Append("m_jpValue=");
			buf.Append(m_jpValue);
			buf.Append("; ");
			buf.Append("m_isDouble=");
			buf.Append(m_isDouble);
			buf.Append("; ");
			buf.Append("m_isBigBouns=");
			buf.Append(m_isBigBouns);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public Game7PKINGReplyPacket clone()
		{
			Game7PKINGReplyPacket ret = new Game7PKINGReplyPacket();
			ret.m_pcID = m_pcID;
			ret.m_houseID = m_houseID;
			ret.m_bounsCredit = m_bounsCredit;
			ret.m_bounsID = m_bounsID;
			// Each array is copied element by element into a new array of the same length, so the
			// clone shares no array with the source. A null array makes Count() throw at this
			// point.
			ret.m_appendWins = new int[m_appendWins.Count()];
			for(int i=0; i<m_appendWins.Count(); ++i)
			{
				ret.m_appendWins[i] = m_appendWins[i];
			}
			ret.m_betUnitIndex = m_betUnitIndex;
			ret.m_credit = m_credit;
			ret.m_nextBet = m_nextBet;
			ret.m_JP = m_JP;
			ret.m_bets = new int[m_bets.Count()];
			for(int i=0; i<m_bets.Count(); ++i)
			{
				ret.m_bets[i] = m_bets[i];
			}
			ret.m_wins = new int[m_wins.Count()];
			for(int i=0; i<m_wins.Count(); ++i)
			{
				ret.m_wins[i] = m_wins[i];
			}
			ret.m_whichWin = m_whichWin;
			ret.m_whichAppendWin = m_whichAppendWin;
			ret.m_cards = new int[m_cards.Count()];
			for(int i=0; i<m_cards.Count(); ++i)
			{
				ret.m_cards[i] = m_cards[i];
			}
			ret.m_rng = m_rng;
			ret.m_error = m_error;
			ret.m_bankCredit = m_bankCredit;
			ret.m_whichiJP = m_whichiJP;
			ret.m_jpValue = m_jpValue;
			ret.m_isDouble = m_isDouble;
			ret.m_isBigBouns = m_isBigBouns;
			return ret;
		}
	};

	/// <summary>
	/// Message with codes 4117 and 4126 followed by m_bounsCredit and m_bounsID. These are the same
	/// two fields that Game7PKINGReplyPacket carries third and fourth.
	/// </summary>
	public class Game7pkUpdateBigBouns :Serializable 
	{
		public int m_bounsCredit;
		public int m_bounsID;
		public Game7pkUpdateBigBouns()
		{
		}
		public Game7pkUpdateBigBouns(int m_bounsCredit_,int m_bounsID_)
		{
			m_bounsCredit = m_bounsCredit_;
			m_bounsID = m_bounsID_;
		}

		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4117);
			buf.writeInt32(4126);
			buf.writeInt32(m_bounsCredit);
			buf.writeInt32(m_bounsID);
			buf.write_end();
		}
		
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4117 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			if(4126 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			m_bounsCredit = buf.readInt32();
			m_bounsID = buf.readInt32();
		}
		
		/// <summary>
		/// For m_bounsCredit 500 and m_bounsID 1 this returns "m_bounsCredit=500; m_bounsID=1; ".
		/// </summary>
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("m_bounsCredit=");
			buf.Append(m_bounsCredit);
			buf.Append("; ");
			buf.Append("m_bounsID=");
			buf.Append(m_bounsID);
			buf.Append("; ");
			return buf.ToString();
		}
		
		public Game7pkUpdateBigBouns clone()
		{
			Game7pkUpdateBigBouns ret = new Game7pkUpdateBigBouns();
			ret.m_bounsCredit = m_bounsCredit;
			ret.m_bounsID = m_bounsID;
			return ret;
		}
	};

	/// <summary>
	/// Message with codes 4117 and 4120 followed by three Int32 values: m_pcID, m_setID and
	/// m_setValue.
	/// </summary>
	public class Game7PKSettingPacket :Serializable 
	{
		public int m_pcID;
		public int m_setID;
		public int m_setValue;
		public Game7PKSettingPacket()
		{
		}
		public Game7PKSettingPacket(int m_pcID_,int m_setID_,int m_setValue_)
		{
			m_pcID = m_pcID_;
			m_setID = m_setID_;
			m_setValue = m_setValue_;
		}

		/// <summary>
		/// For m_pcID 1, m_setID 3 and m_setValue 50, the Int32 sequence before write_end is 0,
		/// 4117, 4120, 1, 3, 50.
		/// </summary>
		public void writeTo(SerializeOutputStream buf)
		{
			buf.writeInt32(0);
			buf.writeInt32(4117);
			buf.writeInt32(4120);
			buf.writeInt32(m_pcID);
			buf.writeInt32(m_setID);
			buf.writeInt32(m_setValue);
			buf.write_end();
		}
		
		/// <summary>
		/// Both codes are checked before the three Int32 fields are assigned, so a mismatch leaves
		/// all three fields unchanged.
		/// </summary>
		public void readFrom(SerializeInputStream buf)
		{
			buf.readInt32();	// len
			if(4117 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			if(4120 != buf.readInt32())
			{
				throw (new SerializeInputStream.DeserializeException());;
			}
			m_pcID = buf.readInt32();
			m_setID = buf.readInt32();
			m_setValue = buf.readInt32();
		}
		
		public string toString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("m_pcID=");
			buf.Append(m_pcID);
			buf.Append("; ");
			buf.Append("m_setID=");
			buf.Append(m_setID);
			buf.Append("; ");
			buf.Append("m_setValue=");
			buf.Append(m_setValue);
			buf.Append("; ");
			return buf.ToString();
		}
		
		/// <summary>
		/// All three fields are Int32 values, so assigning them gives a copy that is fully
		/// independent of the source.
		/// </summary>
		public Game7PKSettingPacket clone()
		{
			Game7PKSettingPacket ret = new Game7PKSettingPacket();
			ret.m_pcID = m_pcID;
			ret.m_setID = m_setID;
			ret.m_setValue = m_setValue;
			return ret;
		}
	};

};
