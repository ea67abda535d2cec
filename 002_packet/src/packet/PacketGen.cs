/*
 * Converts game-hall, login and game messages to and from the SerializeOutputStream and
 * SerializeInputStream binary streams. Each top-level message's writeTo writes a leading zero
 * int32, one or two header constants, its fields in declaration order, and then an end tag. Its
 * readFrom skips the first int32, throws DeserializeException unless the constants match, and
 * reads the fields back in the same order. SDeskData, MonkeyWinMultiple and MonkeyLastResult write
 * only their fields, so they can be nested in another message, as UpdateGameHallDesksReplyPacket
 * does with a count-prefixed SDeskData array. toString builds a "name=value; " text and clone
 * returns a field-by-field copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using global;

namespace packet
{
/// <summary>
/// Carries four int32 fields after the header pair 0x00001015 / 0x00001019.
/// Game7PKUpdateBankCreditPacket uses the same first constant, so readers tell these two apart only
/// by the second one.
/// </summary>
public class Game7PKSettingReplyPacket : Serializable 
{
	public int m_pcId;
	public int m_setId;
	public int m_result;
	public int m_error;

	public Game7PKSettingReplyPacket()
	{
	}

	public Game7PKSettingReplyPacket( int m_pcId_,int m_setId_,int m_result_,int m_error_ )
	{
		m_pcId = m_pcId_;
		m_setId = m_setId_;
		m_result = m_result_;
		m_error = m_error_;
	}

	/// <summary>
	/// Writes 0, 0x00001015, 0x00001019, m_pcId, m_setId, m_result, m_error and then the end tag.
	/// readFrom expects exactly this order, so fields added or reordered here must change there
	/// too.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		// The constants written here must match the ones readFrom compares against, or every
		// packet this class writes will fail to read back.
		buf.writeInt32( 0x00001015 );
		buf.writeInt32( 0x00001019 );
		//write body
		buf.writeInt32( m_pcId );
		buf.writeInt32( m_setId );
		buf.writeInt32( m_result );
		buf.writeInt32( m_error );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// Both header constants are checked before any body field is assigned, so on a mismatch the
	/// exception leaves all four fields unchanged. Reading stops after m_error and consumes nothing
	/// that corresponds to the end tag writeTo appends.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		// The leading int32 is read only to move past it and its value is discarded, so any value
		// there is accepted.
		buf.readInt32();
		if( 0x00001015 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00001019 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		m_pcId = buf.readInt32();
		m_setId = buf.readInt32();
		m_result = buf.readInt32();
		m_error = buf.readInt32();
	}

	/// <summary>
	/// Each field becomes "name=value; ", so the text keeps a trailing separator. For example, pcId
	/// 5, setId 2, result 0 and error 1 give "m_pcId=5; m_setId=2; m_result=0; m_error=1; ".
	/// </summary>
	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("m_pcId=");
		buf.Append(m_pcId);
		buf.Append("; ");
		buf.Append("m_setId=");
		buf.Append(m_setId);
		buf.Append("; ");
		buf.Append("m_result=");
		buf.Append(m_result);
		buf.Append("; ");
		buf.Append("m_error=");
		buf.Append(m_error);
		buf.Append("; ");
		return buf.ToString();
	}

	/// <summary>
	/// Builds the copy with the parameterless constructor and then copies each int, so later
	/// changes to either object do not affect the other.
	/// </summary>
	public Game7PKSettingReplyPacket clone()
	{
		Game7PKSettingReplyPacket p = new Game7PKSettingReplyPacket();
		p.m_pcId = this.m_pcId;
		p.m_setId = this.m_setId;
		p.m_result = this.m_result;
		p.m_error = this.m_error;
		return p;
	}
};


/// <summary>
/// Three int32 fields under the header 0x00001015 / 0x00001020. The body order is m_pcId,
/// m_bankCredit, then m_credit.
/// </summary>
public class Game7PKUpdateBankCreditPacket : Serializable 
{
	public int m_pcId;
	public int m_bankCredit;
	public int m_credit;

	public Game7PKUpdateBankCreditPacket()
	{
	}

	public Game7PKUpdateBankCreditPacket( int m_pcId_,int m_bankCredit_,int m_credit_ )
	{
		m_pcId = m_pcId_;
		m_bankCredit = m_bankCredit_;
		m_credit = m_credit_;
	}

	/// <summary>
	/// Produces 0, 0x00001015, 0x00001020, m_pcId, m_bankCredit, m_credit and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001015 );
		buf.writeInt32( 0x00001020 );
		//write body
		buf.writeInt32( m_pcId );
		buf.writeInt32( m_bankCredit );
		buf.writeInt32( m_credit );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// A mismatch in either constant throws before any field is written. Otherwise the three ints
	/// are read in the same order writeTo used.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001015 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00001020 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		m_pcId = buf.readInt32();
		m_bankCredit = buf.readInt32();
		m_credit = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("m_pcId=");
		buf.Append(m_pcId);
		buf.Append("; ");
		buf.Append("m_bankCredit=");
		buf.Append(m_bankCredit);
		buf.Append("; ");
		buf.Append("m_credit=");
		buf.Append(m_credit);
		buf.Append("; ");
		return buf.ToString();
	}

	public Game7PKUpdateBankCreditPacket clone()
	{
		Game7PKUpdateBankCreditPacket p = new Game7PKUpdateBankCreditPacket();
		p.m_pcId = this.m_pcId;
		p.m_bankCredit = this.m_bankCredit;
		p.m_credit = this.m_credit;
		return p;
	}
};

/// <summary>
/// A desk entry with no header and no end tag of its own. It appears only as an element inside
/// UpdateGameHallDesksReplyPacket, whose count prefix tells the reader how many of these follow.
/// </summary>
public class SDeskData : Serializable 
{
	public int deskId;
	public int occupy;
	public string userName;

	public SDeskData()
	{
	}

	public SDeskData( int deskId_,int occupy_,string userName_ )
	{
		deskId = deskId_;
		occupy = occupy_;
		userName = userName_;
	}

	/// <summary>
	/// Writes just deskId, occupy and userName back to back. The enclosing packet supplies the
	/// framing, so the entry is only meaningful in the middle of that packet's body.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		buf.writeInt32( deskId );
		buf.writeInt32( occupy );
		buf.writeString( userName );
	}

	/// <summary>
	/// Performs no check at all, so it relies on the stream already being positioned at the start
	/// of an entry. A misaligned stream is read as whatever values happen to be there.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		deskId = buf.readInt32();
		occupy = buf.readInt32();
		userName = buf.readString();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("deskId=");
		buf.Append(deskId);
		buf.Append("; ");
		buf.Append("occupy=");
		buf.Append(occupy);
		buf.Append("; ");
		buf.Append("userName=");
		buf.Append(userName);
		buf.Append("; ");
		return buf.ToString();
	}

	/// <summary>
	/// The two ints are copied and the userName reference is shared with the original.
	/// </summary>
	public SDeskData clone()
	{
		SDeskData p = new SDeskData();
		p.deskId = this.deskId;
		p.occupy = this.occupy;
		p.userName = this.userName;
		return p;
	}
};

/// <summary>
/// Two int32 fields under the header 0x00008000 / 0x00008001. The reply class uses 0x00008002 under
/// the same first constant, and the desk-choosing and start/escape messages below also share that
/// first constant.
/// </summary>
public class UpdateGameHallDesksPacket : Serializable 
{
	public int gameId;
	public int pcId;

	public UpdateGameHallDesksPacket()
	{
	}

	public UpdateGameHallDesksPacket( int gameId_,int pcId_ )
	{
		gameId = gameId_;
		pcId = pcId_;
	}

	/// <summary>
	/// Produces 0, 0x00008000, 0x00008001, gameId, pcId and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x00008001 );
		//write body
		buf.writeInt32( gameId );
		buf.writeInt32( pcId );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// Verifies both constants before reading gameId and then pcId.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00008001 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		gameId = buf.readInt32();
		pcId = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("gameId=");
		buf.Append(gameId);
		buf.Append("; ");
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		return buf.ToString();
	}

	public UpdateGameHallDesksPacket clone()
	{
		UpdateGameHallDesksPacket p = new UpdateGameHallDesksPacket();
		p.gameId = this.gameId;
		p.pcId = this.pcId;
		return p;
	}
};


/// <summary>
/// Holds gameId plus an array of SDeskData entries. dataList must be non-null before writeTo or
/// clone runs, because both call Count() on it.
/// </summary>
public class UpdateGameHallDesksReplyPacket : Serializable 
{
	public int gameId;
	public SDeskData[] dataList;

	public UpdateGameHallDesksReplyPacket()
	{
	}

	public UpdateGameHallDesksReplyPacket( int gameId_,SDeskData[] dataList_ )
	{
		gameId = gameId_;
		dataList = dataList_;
	}

	/// <summary>
	/// Layout is 0, 0x00008000, 0x00008002, gameId, the element count, the fields of each entry
	/// inline, and then a single end tag. For example, two desks give gameId, 2,
	/// deskId/occupy/userName of the first entry, the same three fields of the second, and the end
	/// tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x00008002 );
		//write body
		buf.writeInt32( gameId );
		// The LINQ Count() on an array returns its Length. A null dataList makes it throw
		// ArgumentNullException.
		buf.writeInt32( dataList.Count() );
		// Every element must be non-null. Each entry writes its fields without its own header, so
		// the count written above is the only thing that tells the reader where the list ends.
		foreach(SDeskData idx in dataList)
		{
			idx.writeTo(buf);
		}
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// Checks the two constants, reads gameId, then rebuilds the list from the count prefix.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00008002 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		gameId = buf.readInt32();
		// A negative count throws DeserializeException. A count of zero leaves dataList as an
		// empty array rather than null.
		int dataList_count = (int)buf.readInt32();
		if( dataList_count < 0 ) throw new SerializeInputStream.DeserializeException ();
		List<SDeskData> dataList_items = new List<SDeskData>();
		// The pre-increment form runs the body exactly count times. With a count of 3, i takes the
		// values 0, 1 and 2.
		for(int i=-1; ++i<dataList_count; )
		{
			// A fresh SDeskData is created for every element, so the entries in the result are
			// distinct objects.
			SDeskData idx=new SDeskData();
			idx.readFrom(buf);
			dataList_items.Add(idx);
		}
		// Replaces whatever array dataList held before with a new one built from the stream.
		dataList = dataList_items.ToArray();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("gameId=");
		buf.Append(gameId);
		buf.Append("; ");
		buf.Append("dataList=");
		// Append on an array uses the array's own ToString, which yields its type name rather than
		// the desk entries.
		buf.Append(dataList);
		buf.Append("; ");
		return buf.ToString();
	}

	/// <summary>
	/// The array itself is new, but each slot holds the same SDeskData object as the original.
	/// Changing p.dataList[0].occupy therefore also changes this.dataList[0].occupy, while
	/// replacing a slot in one array does not affect the other.
	/// </summary>
	public UpdateGameHallDesksReplyPacket clone()
	{
		UpdateGameHallDesksReplyPacket p = new UpdateGameHallDesksReplyPacket();
		p.gameId = this.gameId;
		p.dataList = new SDeskData[ dataList.Count() ];
		for( int q=-1; ++q<dataList.Count(); )
		{
			p.dataList[q]= this.dataList[q];
		}
		return p;
	}
};

/// <summary>
/// Three int32 fields under 0x00008000 / 0x00008005. The reply uses 0x00008006 and adds an error
/// field.
/// </summary>
public class ChooseDesKIdAndStartGamePacket : Serializable 
{
	public int pcId;
	public int gameId;
	public int deskId;

	public ChooseDesKIdAndStartGamePacket()
	{
	}

	public ChooseDesKIdAndStartGamePacket( int pcId_,int gameId_,int deskId_ )
	{
		pcId = pcId_;
		gameId = gameId_;
		deskId = deskId_;
	}

	/// <summary>
	/// Produces 0, 0x00008000, 0x00008005, pcId, gameId, deskId and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x00008005 );
		//write body
		buf.writeInt32( pcId );
		buf.writeInt32( gameId );
		buf.writeInt32( deskId );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00008005 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		gameId = buf.readInt32();
		deskId = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("gameId=");
		buf.Append(gameId);
		buf.Append("; ");
		buf.Append("deskId=");
		buf.Append(deskId);
		buf.Append("; ");
		return buf.ToString();
	}

	public ChooseDesKIdAndStartGamePacket clone()
	{
		ChooseDesKIdAndStartGamePacket p = new ChooseDesKIdAndStartGamePacket();
		p.pcId = this.pcId;
		p.gameId = this.gameId;
		p.deskId = this.deskId;
		return p;
	}
};


/// <summary>
/// Echoes pcId, gameId and deskId and adds error, under 0x00008000 / 0x00008006.
/// </summary>
public class ChooseDesKIdAndStartGameReplyPacket : Serializable 
{
	public int pcId;
	public int gameId;
	public int deskId;
	public int error;

	public ChooseDesKIdAndStartGameReplyPacket()
	{
	}

	public ChooseDesKIdAndStartGameReplyPacket( int pcId_,int gameId_,int deskId_,int error_ )
	{
		pcId = pcId_;
		gameId = gameId_;
		deskId = deskId_;
		error = error_;
	}

	/// <summary>
	/// The body order is pcId, gameId, deskId, then error, and readFrom must match it.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x00008006 );
		//write body
		buf.writeInt32( pcId );
		buf.writeInt32( gameId );
		buf.writeInt32( deskId );
		buf.writeInt32( error );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x00008006 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		gameId = buf.readInt32();
		deskId = buf.readInt32();
		error = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("gameId=");
		buf.Append(gameId);
		buf.Append("; ");
		buf.Append("deskId=");
		buf.Append(deskId);
		buf.Append("; ");
		buf.Append("error=");
		buf.Append(error);
		buf.Append("; ");
		return buf.ToString();
	}

	public ChooseDesKIdAndStartGameReplyPacket clone()
	{
		ChooseDesKIdAndStartGameReplyPacket p = new ChooseDesKIdAndStartGameReplyPacket();
		p.pcId = this.pcId;
		p.gameId = this.gameId;
		p.deskId = this.deskId;
		p.error = this.error;
		return p;
	}
};


/// <summary>
/// Has the same four fields and body order as ChooseDesKIdAndStartGameReplyPacket but uses
/// 0x0000800A. A reader can tell the two apart only by that second constant.
/// </summary>
public class StartGameImmdiately : Serializable 
{
	public int pcId;
	public int gameId;
	public int deskId;
	public int error;

	public StartGameImmdiately()
	{
	}

	public StartGameImmdiately( int pcId_,int gameId_,int deskId_,int error_ )
	{
		pcId = pcId_;
		gameId = gameId_;
		deskId = deskId_;
		error = error_;
	}

	/// <summary>
	/// Produces 0, 0x00008000, 0x0000800A, pcId, gameId, deskId, error and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x0000800A );
		//write body
		buf.writeInt32( pcId );
		buf.writeInt32( gameId );
		buf.writeInt32( deskId );
		buf.writeInt32( error );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000800A != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		gameId = buf.readInt32();
		deskId = buf.readInt32();
		error = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("gameId=");
		buf.Append(gameId);
		buf.Append("; ");
		buf.Append("deskId=");
		buf.Append(deskId);
		buf.Append("; ");
		buf.Append("error=");
		buf.Append(error);
		buf.Append("; ");
		return buf.ToString();
	}

	public StartGameImmdiately clone()
	{
		StartGameImmdiately p = new StartGameImmdiately();
		p.pcId = this.pcId;
		p.gameId = this.gameId;
		p.deskId = this.deskId;
		p.error = this.error;
		return p;
	}
};

/// <summary>
/// Two int32 fields under 0x00008000 / 0x0000800B.
/// </summary>
public class EscGameImmdiately : Serializable 
{
	public int pcId;
	public int error;

	public EscGameImmdiately()
	{
	}

	public EscGameImmdiately( int pcId_,int error_ )
	{
		pcId = pcId_;
		error = error_;
	}

	/// <summary>
	/// Produces 0, 0x00008000, 0x0000800B, pcId, error and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00008000 );
		buf.writeInt32( 0x0000800B );
		//write body
		buf.writeInt32( pcId );
		buf.writeInt32( error );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00008000 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000800B != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		error = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("error=");
		buf.Append(error);
		buf.Append("; ");
		return buf.ToString();
	}

	public EscGameImmdiately clone()
	{
		EscGameImmdiately p = new EscGameImmdiately();
		p.pcId = this.pcId;
		p.error = this.error;
		return p;
	}
};



/// <summary>
/// Three strings followed by one int32, under the header 0x00001003 / 0x0000100A. The
/// change-password messages below share the same first constant.
/// </summary>
public class PcoperateUserLoginPacket : Serializable 
{
	public string user_name;
	public string paswd;
	public string machine_code;
	public int ver;

	public PcoperateUserLoginPacket()
	{
	}

	public PcoperateUserLoginPacket( string user_name_,string paswd_,string machine_code_,int ver_ )
	{
		user_name = user_name_;
		paswd = paswd_;
		machine_code = machine_code_;
		ver = ver_;
	}

	/// <summary>
	/// The strings go out before ver, so the stream's string encoding determines where ver starts.
	/// readFrom must read the three strings in the same order before reading ver.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001003 );
		buf.writeInt32( 0x0000100A );
		//write body
		buf.writeString( user_name );
		buf.writeString( paswd );
		buf.writeString( machine_code );
		buf.writeInt32( ver );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// Verifies both constants, then reads user_name, paswd, machine_code and ver in writeTo's
	/// order.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001003 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000100A != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		user_name = buf.readString();
		paswd = buf.readString();
		machine_code = buf.readString();
		ver = buf.readInt32();
	}

	/// <summary>
	/// Appends every field exactly as stored, including the paswd value.
	/// </summary>
	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("user_name=");
		buf.Append(user_name);
		buf.Append("; ");
		buf.Append("paswd=");
		buf.Append(paswd);
		buf.Append("; ");
		buf.Append("machine_code=");
		buf.Append(machine_code);
		buf.Append("; ");
		buf.Append("ver=");
		buf.Append(ver);
		buf.Append("; ");
		return buf.ToString();
	}

	public PcoperateUserLoginPacket clone()
	{
		PcoperateUserLoginPacket p = new PcoperateUserLoginPacket();
		p.user_name = this.user_name;
		p.paswd = this.paswd;
		p.machine_code = this.machine_code;
		p.ver = this.ver;
		return p;
	}
};


/// <summary>
/// Mixes int32, double and string fields under 0x00001003 / 0x0000100B.
/// </summary>
public class PcoperateUserLoginReplyPacket : Serializable 
{
	public int err_code;
	public int pc_id;
	public double money;
	public string conter_name;

	public PcoperateUserLoginReplyPacket()
	{
	}

	public PcoperateUserLoginReplyPacket( int err_code_,int pc_id_,double money_,string conter_name_ )
	{
		err_code = err_code_;
		pc_id = pc_id_;
		money = money_;
		conter_name = conter_name_;
	}

	/// <summary>
	/// The order is err_code, pc_id, money written with writedouble, and conter_name. Each write
	/// call has a matching read call in readFrom.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001003 );
		buf.writeInt32( 0x0000100B );
		//write body
		buf.writeInt32( err_code );
		buf.writeInt32( pc_id );
		buf.writedouble( money );
		buf.writeString( conter_name );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// readdouble must pair with the writedouble used for money. Reading it as an int32 would
	/// misalign conter_name.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001003 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000100B != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		err_code = buf.readInt32();
		pc_id = buf.readInt32();
		money = buf.readdouble();
		conter_name = buf.readString();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("err_code=");
		buf.Append(err_code);
		buf.Append("; ");
		buf.Append("pc_id=");
		buf.Append(pc_id);
		buf.Append("; ");
		buf.Append("money=");
		buf.Append(money);
		buf.Append("; ");
		buf.Append("conter_name=");
		buf.Append(conter_name);
		buf.Append("; ");
		return buf.ToString();
	}

	public PcoperateUserLoginReplyPacket clone()
	{
		PcoperateUserLoginReplyPacket p = new PcoperateUserLoginReplyPacket();
		p.err_code = this.err_code;
		p.pc_id = this.pc_id;
		p.money = this.money;
		p.conter_name = this.conter_name;
		return p;
	}
};


/// <summary>
/// Carries an int32 followed by two strings under 0x00001003 / 0x0000100C.
/// </summary>
public class PcoperateChangePasswordPacket : Serializable 
{
	public int pcId;
	public string oldPassword;
	public string newPassword;

	public PcoperateChangePasswordPacket()
	{
	}

	public PcoperateChangePasswordPacket( int pcId_,string oldPassword_,string newPassword_ )
	{
		pcId = pcId_;
		oldPassword = oldPassword_;
		newPassword = newPassword_;
	}

	/// <summary>
	/// Produces 0, 0x00001003, 0x0000100C, pcId, oldPassword, newPassword and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001003 );
		buf.writeInt32( 0x0000100C );
		//write body
		buf.writeInt32( pcId );
		buf.writeString( oldPassword );
		buf.writeString( newPassword );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001003 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000100C != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		oldPassword = buf.readString();
		newPassword = buf.readString();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("oldPassword=");
		buf.Append(oldPassword);
		buf.Append("; ");
		buf.Append("newPassword=");
		buf.Append(newPassword);
		buf.Append("; ");
		return buf.ToString();
	}

	public PcoperateChangePasswordPacket clone()
	{
		PcoperateChangePasswordPacket p = new PcoperateChangePasswordPacket();
		p.pcId = this.pcId;
		p.oldPassword = this.oldPassword;
		p.newPassword = this.newPassword;
		return p;
	}
};


/// <summary>
/// Two int32 fields under 0x00001003 / 0x0000100D.
/// </summary>
public class PcoperateChangePasswordReplyPacket : Serializable 
{
	public int pcId;
	public int err;

	public PcoperateChangePasswordReplyPacket()
	{
	}

	public PcoperateChangePasswordReplyPacket( int pcId_,int err_ )
	{
		pcId = pcId_;
		err = err_;
	}

	/// <summary>
	/// Produces 0, 0x00001003, 0x0000100D, pcId, err and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001003 );
		buf.writeInt32( 0x0000100D );
		//write body
		buf.writeInt32( pcId );
		buf.writeInt32( err );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001003 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000100D != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		pcId = buf.readInt32();
		err = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("pcId=");
		buf.Append(pcId);
		buf.Append("; ");
		buf.Append("err=");
		buf.Append(err);
		buf.Append("; ");
		return buf.ToString();
	}

	public PcoperateChangePasswordReplyPacket clone()
	{
		PcoperateChangePasswordReplyPacket p = new PcoperateChangePasswordReplyPacket();
		p.pcId = this.pcId;
		p.err = this.err;
		return p;
	}
};


/// <summary>
/// Unlike the other headed messages, this one writes and checks only one constant after the leading
/// zero. Its body is a count-prefixed int array followed by m_gameID.
/// </summary>
public class GameHallInitPacket : Serializable 
{
	public int[] game_items;
	public int m_gameID;

	public GameHallInitPacket()
	{
	}

	public GameHallInitPacket( int[] game_items_,int m_gameID_ )
	{
		game_items = game_items_;
		m_gameID = m_gameID_;
	}

	/// <summary>
	/// For game_items {3, 7} and m_gameID 9 the sequence is 0, 0x00001013, 2, 3, 7, 9 and then the
	/// end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x00001013 );
		//write body
		buf.writeInt32( game_items.Count() );
		// game_items must be non-null, because the count written just above calls Count() on it.
		foreach(int idx in game_items)
		{
			buf.writeInt32(idx);
		}
		// m_gameID follows the array, so a reader must consume exactly the counted items before it
		// reaches this value.
		buf.writeInt32( m_gameID );
		//write end tag
		buf.write_end();
	}

	/// <summary>
	/// Checks the single constant, then rebuilds the array from its count prefix.
	/// </summary>
	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x00001013 != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		int game_items_count = (int)buf.readInt32();
		// A negative count throws DeserializeException. A count of zero yields an empty array.
		if( game_items_count < 0 ) throw new SerializeInputStream.DeserializeException ();
		List<int> game_items_list = new List<int>();
		// Runs count times, with i going from 0 to count minus 1.
		for(int i=-1; ++i<game_items_count; )
		{
			int idx = (int)buf.readInt32();
			game_items_list.Add(idx);
		}
		game_items = game_items_list.ToArray();
		// Read only after all the items, mirroring where writeTo placed it.
		m_gameID = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("game_items=");
		// The array is appended through its own ToString, so the text shows the array type rather
		// than the item values.
		buf.Append(game_items);
		buf.Append("; ");
		buf.Append("m_gameID=");
		buf.Append(m_gameID);
		buf.Append("; ");
		return buf.ToString();
	}

	/// <summary>
	/// Copies the ints into a new array of the same length, so editing the clone's items leaves the
	/// original untouched.
	/// </summary>
	public GameHallInitPacket clone()
	{
		GameHallInitPacket p = new GameHallInitPacket();
		p.game_items = new int[ game_items.Count() ];
		for( int q=-1; ++q<game_items.Count(); )
		{
			p.game_items[q]= this.game_items[q];
		}
		p.m_gameID = this.m_gameID;
		return p;
	}
};


/// <summary>
/// Two int32 fields under 0x0000200A / 0x0000200B.
/// </summary>
public class GameMonkeyInitPacket : Serializable 
{
	public int mPcId;
	public int mGameId;

	public GameMonkeyInitPacket()
	{
	}

	public GameMonkeyInitPacket( int mPcId_,int mGameId_ )
	{
		mPcId = mPcId_;
		mGameId = mGameId_;
	}

	/// <summary>
	/// Produces 0, 0x0000200A, 0x0000200B, mPcId, mGameId and then the end tag.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		//write head
		buf.writeInt32( 0 );
		buf.writeInt32( 0x0000200A );
		buf.writeInt32( 0x0000200B );
		//write body
		buf.writeInt32( mPcId );
		buf.writeInt32( mGameId );
		//write end tag
		buf.write_end();
	}

	public void readFrom( SerializeInputStream buf )
	{
		buf.readInt32();
		if( 0x0000200A != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		if( 0x0000200B != buf.readInt32() ) throw new SerializeInputStream.DeserializeException ();
		//read body
		mPcId = buf.readInt32();
		mGameId = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("mPcId=");
		buf.Append(mPcId);
		buf.Append("; ");
		buf.Append("mGameId=");
		buf.Append(mGameId);
		buf.Append("; ");
		return buf.ToString();
	}

	public GameMonkeyInitPacket clone()
	{
		GameMonkeyInitPacket p = new GameMonkeyInitPacket();
		p.mPcId = this.mPcId;
		p.mGameId = this.mGameId;
		return p;
	}
};


/// <summary>
/// Five int32 fields written with no header or end tag, the same nested form SDeskData uses, so
/// whatever contains it supplies the framing.
/// </summary>
public class MonkeyWinMultiple : Serializable 
{
	public int mIndex; 
	public int mMultiple; 
	public int mRow; 
	public int mColumn; 
	public int mTotalBet; 

	public MonkeyWinMultiple()
	{
	}

	public MonkeyWinMultiple( int mIndex_,int mMultiple_,int mRow_,int mColumn_,int mTotalBet_ )
	{
		mIndex = mIndex_;
		mMultiple = mMultiple_;
		mRow = mRow_;
		mColumn = mColumn_;
		mTotalBet = mTotalBet_;
	}

	/// <summary>
	/// Writes the five ints in declaration order. readFrom reads them back in that same order with
	/// no checks.
	/// </summary>
	public void writeTo( SerializeOutputStream buf )
	{
		buf.writeInt32( mIndex );
		buf.writeInt32( mMultiple );
		buf.writeInt32( mRow );
		buf.writeInt32( mColumn );
		buf.writeInt32( mTotalBet );
	}

	public void readFrom( SerializeInputStream buf )
	{
		mIndex = buf.readInt32();
		mMultiple = buf.readInt32();
		mRow = buf.readInt32();
		mColumn = buf.readInt32();
		mTotalBet = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("mIndex=");
		buf.Append(mIndex);
		buf.Append("; ");
		buf.Append("mMultiple=");
		buf.Append(mMultiple);
		buf.Append("; ");
		buf.Append("mRow=");
		buf.Append(mRow);
		buf.Append("; ");
		buf.Append("mColumn=");
		buf.Append(mColumn);
		buf.Append("; ");
		buf.Append("mTotalBet=");
		buf.Append(mTotalBet);
		buf.Append("; ");
		return buf.ToString();
	}

	public MonkeyWinMultiple clone()
	{
		MonkeyWinMultiple p = new MonkeyWinMultiple();
		p.mIndex = this.mIndex;
		p.mMultiple = this.mMultiple;
		p.mRow = this.mRow;
		p.mColumn = this.mColumn;
		p.mTotalBet = this.mTotalBet;
		return p;
	}
};  


/// <summary>
/// Mixes fixed int32 fields with two enum fields that are written as variable-length ints. Like
/// SDeskData, it carries no header or end tag.
/// </summary>
public class MonkeyLastResult : Serializable 
{
	public int mRow; 
	public int mColumn; 
	public int mWinMoney; 
	public MONKEY_BET_TYPE mBetType; 
	public MONKEY_JP_TYPE mJpType; 
	public int mJpHiter; 
	public int mJpMultiple; 

	public MonkeyLastResult()
	{
	}

	public MonkeyLastResult( int mRow_,int mColumn_,int mWinMoney_,MONKEY_BET_TYPE mBetType_,MONKEY_JP_TYPE mJpType_,int mJpHiter_,int mJpMultiple_ )
	{
		mRow = mRow_;
		mColumn = mColumn_;
		mWinMoney = mWinMoney_;
		mBetType = mBetType_;
		mJpType = mJpType_;
		mJpHiter = mJpHiter_;
		mJpMultiple = mJpMultiple_;
	}

	public void writeTo( SerializeOutputStream buf )
	{
		buf.writeInt32( mRow );
		buf.writeInt32( mColumn );
		buf.writeInt32( mWinMoney );
		// Both enum values are cast to int and written with writeVarInt32 instead of writeInt32.
		// readFrom must therefore use readVarInt32 at the same two positions, or the fields after
		// them are misaligned.
		buf.writeVarInt32( (int)mBetType);
		buf.writeVarInt32( (int)mJpType);
		buf.writeInt32( mJpHiter );
		buf.writeInt32( mJpMultiple );
	}

	public void readFrom( SerializeInputStream buf )
	{
		mRow = buf.readInt32();
		mColumn = buf.readInt32();
		mWinMoney = buf.readInt32();
		// Casting the decoded int back to the enum type does not check that the value is defined,
		// so an unknown number is stored as is.
		mBetType = (MONKEY_BET_TYPE)buf.readVarInt32();
		mJpType = (MONKEY_JP_TYPE)buf.readVarInt32();
		mJpHiter = buf.readInt32();
		mJpMultiple = buf.readInt32();
	}

	public string toString()
	{
		StringBuilder buf=new StringBuilder();
		buf.Append("mRow=");
		buf.Append(mRow);
		buf.Append("; ");
		buf.Append("mColumn=");
		buf.Append(mColumn);
		buf.Append("; ");
		buf.Append("mWinMoney=");
		buf.Append(mWinMoney);
		buf.Append("; ");
		buf.Append("mBetType=");
		buf.Append(mBetType);
		buf.Append("; ");
		buf.Append("mJpType=");
		buf.Append(mJpType);
		buf.Append("; ");
		buf.Append("mJpHiter=");
		buf.Append(mJpHiter);
		buf.Append("; ");
		buf.Append("mJpMultiple=");
		buf.Append(mJpMultiple);
		buf.Append("; ");
		return buf.ToString();
	}

	/// <summary>
	/// Copies all seven fields, including both enums, into a new object built with the
	/// parameterless constructor.
	/// </summary>
	public MonkeyLastResult clone()
	{
		MonkeyLastResult p = new MonkeyLastResult();
		p.mRow = this.mRow;
		p.mColumn = this.mColumn;
		p.mWinMoney = this.mWinMoney;
		p.mBetType = this.mBetType;
		p.mJpType = this.mJpType;
		p.mJpHiter = this.mJpHiter;
		p.mJpMultiple = this.mJpMultiple;
		return p;
	}
};  

}
