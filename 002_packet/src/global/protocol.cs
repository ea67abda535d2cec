/*
 * Decodes little-endian, varint and length-prefixed values from a window of a byte array, and
 * defines the server's error codes with localized texts plus enums for game types, settings and
 * the monkey and lamp games. SerializeInputStream keeps one cursor, offset, which every read
 * advances through readRawByte, and an exclusive limit, end. Reading when offset equals end throws
 * DeserializeException. ErrorDict builds one message table per language on first request and
 * caches it in a static dictionary keyed by LANG. Apart from LANG, nothing in this file reads the
 * enums; they only fix numeric values.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;


namespace @global
{
    public class SerializeInputStream
    {
        /// <summary>
        /// Leaves buf null and offset and end at zero, so any read throws DeserializeException
        /// until reset supplies a window.
        /// </summary>
        public SerializeInputStream()
        {

        }

        /// <summary>
        /// end is exclusive and absolute within buf. For example, offset 4 and len 10 give reads of
        /// bytes 4 through 13, with end 14.
        /// </summary>
        public SerializeInputStream(byte[] buf, int offset, int len)
        {
            this.buf = buf;
            this.offset = offset;
            this.end = offset + len;
        }

        /// <summary>
        /// Re-points the same instance at a new window and discards the previous position, so one
        /// reader can serve packet after packet.
        /// </summary>
        public void reset(byte[] buf, int offset, int len)
        {
            this.buf = buf;
            this.offset = offset;
            this.end = offset + len;
        }

        /// <summary>
        /// True only when the cursor sits exactly on end, meaning every byte of the window has been
        /// consumed.
        /// </summary>
        public bool isFinish()
        {
            return (offset == end);
        }

        public int getOffset()
        {
            return offset;
        }

        /// <summary>
        /// Precondition: offset_ should lie between the window start and end. The value is stored
        /// as given, and later reads start from it.
        /// </summary>
        public void setOffset(int offset_)
        {
            offset = offset_;
        }

        /// <summary>
        /// Any nonzero byte reads as true; only 0 is false.
        /// </summary>
        public bool readBool()
        {
            return (readRawByte() != 0);
        }

        /// <summary>
        /// Returns the raw unsigned byte, so values run from 0 to 255 despite the name.
        /// </summary>
        public byte readInt8()
        {
            return readRawByte();
        }

        /// <summary>
        /// The fixed-width readers here take 2, 4 and 8 bytes, lowest byte first, regardless of the
        /// host's byte order.
        /// </summary>
        public short readInt16()
        {
            return readRawLittleEndian16();
        }

        public int readInt32()
        {
            return readRawLittleEndian32();
        }

        public long readInt64()
        {
            return readRawLittleEndian64();
        }

        /// <summary>
        /// Assembles 8 little-endian bytes and reinterprets the bit pattern as an IEEE 754 double.
        /// For example, bytes 00 00 00 00 00 00 F0 3F give 0x3FF0000000000000, which is 1.0.
        /// </summary>
        public double readdouble()
        {
            long num = this.readRawLittleEndian64();
            double result2=System.BitConverter.Int64BitsToDouble(num);
            return result2;
        }

        /// <summary>
        /// Copies 4 bytes in stream order and hands them to BitConverter.ToSingle, which reads them
        /// in the host's byte order. On a little-endian host, 00 00 80 3F yields 1.0f.
        /// </summary>
        public float readfloat()
        {
            byte[] temp = new byte[4];
            temp[0] =(byte)this.readRawByte();
            temp[1] =(byte)this.readRawByte();
            temp[2] =(byte)this.readRawByte();
            temp[3] =(byte)this.readRawByte();

            return System.BitConverter.ToSingle(temp,0);
        }

        /// <summary>
        /// Consumes 1 to 5 bytes, depending on how many carry the continuation bit.
        /// </summary>
        public int readVarInt32()
        {
            return readRawVarint32();
        }

        /// <summary>
        /// Consumes 1 to 10 bytes.
        /// </summary>
        public long readVarInt64()
        {
            return readRawVarint64();
        }

        /// <summary>
        /// The format is a varint length followed by that many UTF-8 bytes. The bounds check covers
        /// only the text bytes.
        /// </summary>
        public String readString()
        {
            int len = readRawVarint32();
            if (offset + len > end)
            {
                throw new SerializeInputStream.DeserializeException();
            }
            
            // Code page 65001 is UTF-8.
            Encoding enc = Encoding.GetEncoding(65001);
            string ret= enc.GetString(buf, offset, len);  

            // Advances past the text plus one more byte, so a single byte after each string is
            // skipped unread. For example, offset 10 with len 5 leaves offset at 16.
            offset += (len + 1);
            return ret;
        }

        /// <summary>
        /// Uses the same varint length prefix and bounds check as readString, but the cursor moves
        /// by exactly len. The bytes are put into a newly allocated buffer, and flip is called
        /// before it is returned.
        /// </summary>
        public ByteBuffer readByteBuffer()
        {
            int len = readRawVarint32();
            if (offset + len > end)
            {
                throw new SerializeInputStream.DeserializeException();
            }
            ByteBuffer byteBuffer = ByteBuffer.allocate(len);
            byteBuffer.put(buf, offset, len);
            byteBuffer.flip();
            offset += len;
            return byteBuffer;
        }

        /// <summary>
        /// Same length check and cursor step as readByteBuffer, but the result comes from
        /// ByteBuffer.wrap over buf at offset for len bytes instead of allocate and put.
        /// </summary>
        public ByteBuffer readShallowByteBuffer()
        {
            int len = readRawVarint32();
            if (offset + len > end)
            {
                throw new SerializeInputStream.DeserializeException();
            }
            ByteBuffer byteBuffer = ByteBuffer.wrap(buf, offset, len);
            byteBuffer.flip();
            offset += len;
            return byteBuffer;
        }

        /// <summary>
        /// 读取一个 32位整数. 使用它的方法
        /// http://code.google.com/intl/zh-CN/apis/protocolbuffers/docs/encoding.html
        /// </summary>
        /// <returns></returns>
        private int readRawVarint32()
        {
            // Casting to sbyte makes the continuation bit the sign bit, so a nonnegative value
            // marks the last byte. Trace for AC 02: 0xAC is -84, so result is 0x2C (44); 0x02 is
            // nonnegative, so result becomes 44 | 2<<7 = 300.
            sbyte tmp = (sbyte)readRawByte();
            if (tmp >= 0)
            {
                // A single byte covers values 0 through 127.
                return tmp;
            }
            // Keeps the low 7 bits as the lowest group; each later byte supplies the next 7 bits.
            int result = tmp & 0x7f;
            if ((tmp = (sbyte)readRawByte()) >= 0)
            {
                result |= tmp << 7;
            }
            else
            {
                result |= (tmp & 0x7f) << 7;
                if ((tmp = (sbyte)readRawByte()) >= 0)
                {
                    result |= tmp << 14;
                }
                else
                {
                    result |= (tmp & 0x7f) << 14;
                    if ((tmp = (sbyte)readRawByte()) >= 0)
                    {
                        result |= tmp << 21;
                    }
                    else
                    {
                        result |= (tmp & 0x7f) << 21;
                        // The fifth byte is shifted by 28, so only its low 4 bits land inside the
                        // int. That is how FF FF FF FF 0F decodes to 0x0FFFFFFF | 0xF0000000,
                        // which is -1.
                        result |= (tmp = (sbyte)readRawByte()) << 28;
                        // A fifth byte that still has its high bit set would mean a sixth byte,
                        // which this reader does not accept.
                        if (tmp < 0)
                        {
                            throw new SerializeInputStream.DeserializeException();
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 读取一个64位整数, 使用它的方法
        /// http://code.google.com/intl/zh-CN/apis/protocolbuffers/docs/encoding.html
        /// </summary>
        /// <returns></returns>
        private long readRawVarint64()
        {
            // Shifts run 0, 7, ..., 63, which allows at most 10 bytes; the tenth byte can
            // contribute only bit 63. Trace for 96 01: 0x16 plus 1<<7 gives 150.
            int shift = 0;
            long result = 0;
            for (; shift < 64; shift += 7)
            {
                byte b = readRawByte();
                result |= (long)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            // Reached only when all 10 bytes carried the continuation bit.
            throw new SerializeInputStream.DeserializeException();
        }

        /// <summary>
        /// 读取一个16bit整数。以小字节数开始
        /// </summary>
        /// <returns></returns>
        private short readRawLittleEndian16()
        {
            // Bytes 34 12 yield 0x1234.
            byte b1 = readRawByte();
            byte b2 = readRawByte();
            return (short)(((short)(b1 & 0x00FF)) | ((short)((b2 & 0x00FF) << 8)));
        }

        /// <summary>
        /// 读取一个32位整数
        /// </summary>
        /// <returns></returns>
        private int readRawLittleEndian32()
        {
            // Bytes 78 56 34 12 yield 0x12345678; the fourth byte supplies the sign bit.
            byte b1 = readRawByte();
            byte b2 = readRawByte();
            byte b3 = readRawByte();
            byte b4 = readRawByte();
            return (((int)b1 & 0xff)) |
                    (((int)b2 & 0xff) << 8) |
                    (((int)b3 & 0xff) << 16) |
                    (((int)b4 & 0xff) << 24);
        }

        /// <summary>
        /// 读取一个64位整数
        /// </summary>
        /// <returns></returns>
        private long readRawLittleEndian64()
        {
            // Same scheme as the 32-bit reader, extended to 8 bytes, with b8 holding the sign bit.
            byte b1 = readRawByte();
            byte b2 = readRawByte();
            byte b3 = readRawByte();
            byte b4 = readRawByte();
            byte b5 = readRawByte();
            byte b6 = readRawByte();
            byte b7 = readRawByte();
            byte b8 = readRawByte();
            return (((long)b1 & 0xff)) |
                    (((long)b2 & 0xff) << 8) |
                    (((long)b3 & 0xff) << 16) |
                    (((long)b4 & 0xff) << 24) |
                    (((long)b5 & 0xff) << 32) |
                    (((long)b6 & 0xff) << 40) |
                    (((long)b7 & 0xff) << 48) |
                    (((long)b8 & 0xff) << 56);
        }

        /// <summary>
        /// 读取一个8位字节
        /// </summary>
        /// <returns></returns>
        private byte readRawByte()
        {
            // Every read passes through here, so a truncated packet surfaces as a
            // DeserializeException rather than an index error.
            if (offset == end)
            {
                throw new SerializeInputStream.DeserializeException();
            }
            return buf[offset++];
        }

        /// <summary>
        /// Returns the whole underlying array, not only the window, so the caller must pair it with
        /// getOffset and getLen.
        /// </summary>
        public byte[] getBuffer()
        {
            return buf;
        }

        /// <summary>
        /// Returns the bytes still unread, not the window's original length. A 10-byte window after
        /// 4 reads reports 6.
        /// </summary>
        public int getLen()
        {
            return end - offset;
        }

        /// <summary>
        /// Set only by the constructor and reset.
        /// </summary>
        private byte[] buf;
        /// <summary>
        /// offset is the next byte to read; end is one past the last readable byte.
        /// </summary>
        private int offset, end;

        /// <summary>
        /// Derives from IOException, so callers that catch IOException also catch decode failures.
        /// </summary>
        public class DeserializeException : IOException
        {
            public DeserializeException()
            {

            }
        }       
    }
}

namespace packet
{
    #region ERROR_DICT
    // 服务器的错误编号
    public class ErrorDict
    {
        /// <summary>
        /// Codes run consecutively from 0 for success through 48. Each init method maps every one
        /// of them.
        /// </summary>
        public const int CMD_OK = 0;
        public const int CMD_MACHINECODE_CONFLICT = 1;
        public const int CMD_MACHINECODE_NOT_EXGIST = 2;
        public const int CMD_USER_ALREADY_LOGIN = 3;
        public const int CMD_USER_NOT_EXGIST = 4;
        public const int CMD_USER_IS_EXGIST = 5;
        public const int CMD_PASSWORD_IS_INCORRECT = 6;
        public const int CMD_USER_DISCONTINUATION = 7;
        public const int CMD_USER_NO_PRIVILEGE_LOGIN = 8;
        public const int CMD_MACHINECODE_REGESTER_ERROR = 9;
        public const int CMD_USER_NO_PRIVILEGE_CREATE_SUB_MEMBER = 10;
        public const int CMD_USERNAME_REPEAT = 11;
        public const int CMD_USER_PRIVILEGE_BIGTHEN_PRENT = 12;
        public const int CMD_USER_NO_PRIVILEGE_CREATE_SHADOW = 13;
        public const int CMD_USER_NO_CREATE_OTHERS_SHADOW = 14;
        public const int CMD_INSERT_USERTABLE = 15;
        public const int CMD_CONNECT_TO_SERVER_FAIL = 16;
        public const int CMD_UPDATE_USERTABLE_FAIL = 17;
        public const int CMD_USER_NO_CHANGE_SELFSTATUS = 18;
        public const int CMD_USER_NO_CHANGE_SELFPRIVILEGE = 19;
        public const int CMD_USER_NO_CHANGE_NOT_SUBMEMBER = 20;
        public const int CMD_USER_NO_CREATE_SUPERIOR_ACCOUT = 21;
        public const int CMD_KEY_INT_FAILED = 22;
        public const int CMD_KEY_OUT_FAILED = 23;
        public const int CMD_GET_COUNTER_GAMELIST_FAIL = 24;
        public const int CMD_GET_GAMEINFO_FAIL = 25;
        public const int CMD_GET_USER_SUB_MEMBER_FAIL = 26;
        public const int CMD_GET_GAMEWINMODE_FAIL = 27;
        public const int CMD_USER_NO_CURRENT_GAME = 28;
        public const int CMD_USER_DO_NOT_LOGIN = 29;
        public const int CMD_SET_USER_GAMERATE_FAILE = 30;
        public const int CMD_NONECOUNTER_CAN_NOT_LOGIN = 31;
        public const int CMD_DESK_ID_OCCUPY = 32;
        public const int CMD_IN_THE_GAME = 33;
        public const int CMD_CLIENT_VERSION_IS_OLD = 34;
        public const int CMD_SERVER_VERSION_IS_OLD = 35;
        public const int CMD_DB_INSERT_FAILED = 36;
        public const int CMD_CREATE_DB_FAILED = 37;
        public const int CMD_INVALID_PLAYER_NAME = 38;
        public const int CMD_COUNTER_DO_NOT_LOGIN = 39;
        public const int CMD_NET_COUNTER_FULL_RUNNING = 40;
        public const int CMD_SERVER_STOP_SERVICE_TIME = 41;
        public const int CMD_ACCOUNT_STOP_USE = 42;
        public const int CMD_MANAGER_ACCOUNT_STOP_USER = 43;
        public const int CMD_USER_PROFIT_LESS_THAN_CHILD = 44;
        public const int CMD_USER_NO_MONEY = 45;
        public const int CMD_OLDPASSWORD_IS_INCORRECT = 46;
        public const int CMD_TRANS_ACCOUNT_FAILED = 47;
        public const int CMD_KEEP_ACCOUNT_FAILED = 48;

        /// <summary>
        /// Filled once by the constructor for a single language and only read afterwards.
        /// </summary>
        private Dictionary<int, string> mErrorStrings = new Dictionary<int, string>();

        /// <summary>
        /// A static cache shared by every caller, holding at most one table per LANG value.
        /// </summary>
        private static Dictionary<LANG, ErrorDict> sErrorDics = new Dictionary<LANG, ErrorDict>();

        /// <summary>
        /// Only one init method runs per instance. A LANG value outside both cases leaves the table
        /// empty, so every lookup on it returns an empty string.
        /// </summary>
        public ErrorDict(LANG lang)
        {
            switch (lang)
            {
                case LANG.L_CHINESE:
                    initChinese();
                    break;
                case LANG.L_ENGLISH:
                    initEnglish();
                    break;
            }
        }

        /// <summary>
        /// Unknown codes give an empty string rather than an exception.
        /// </summary>
        private string get_error(int error)
        {
            return (mErrorStrings.ContainsKey(error)) ?
                mErrorStrings[error] : "";
        }

        /// <summary>
        /// Builds and caches the language's table on first use; later calls only look it up. For
        /// example, error_string(6, LANG.L_ENGLISH) returns "Password is incorrect".
        /// </summary>
        public static string error_string(int error, LANG lang)
        {
            if (!sErrorDics.ContainsKey(lang))
            {
                ErrorDict newDict = new ErrorDict(lang);

                sErrorDics.Add(lang, newDict);
            }

            return sErrorDics[lang].get_error(error);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run at most once per instance, as
        /// the constructor ensures.
        /// </summary>
        private void initChinese()
        {
            mErrorStrings.Add(CMD_OK, "操作成功");
            mErrorStrings.Add(CMD_MACHINECODE_CONFLICT, "注册码冲突");
            mErrorStrings.Add(CMD_MACHINECODE_NOT_EXGIST, "注册码不存在");
            mErrorStrings.Add(CMD_USER_ALREADY_LOGIN, "用户已经登录");
            mErrorStrings.Add(CMD_USER_NOT_EXGIST, "用户不存在");
            mErrorStrings.Add(CMD_USER_IS_EXGIST, "用户已存在");
            mErrorStrings.Add(CMD_PASSWORD_IS_INCORRECT, "密码错误");
            mErrorStrings.Add(CMD_USER_DISCONTINUATION, "用户已停用");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_LOGIN, "用户没有权限登录");
            mErrorStrings.Add(CMD_MACHINECODE_REGESTER_ERROR, "机器码注册失败");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_CREATE_SUB_MEMBER, "用户没有权限创建下级代理");
            mErrorStrings.Add(CMD_USERNAME_REPEAT, "用户名称重复");
            mErrorStrings.Add(CMD_USER_PRIVILEGE_BIGTHEN_PRENT, "用户的权限大于上级");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_CREATE_SHADOW, "用户没有权限创建影子帐号");
            mErrorStrings.Add(CMD_USER_NO_CREATE_OTHERS_SHADOW, "用户不能为别的用户创建影子帐号");
            mErrorStrings.Add(CMD_INSERT_USERTABLE, "插入用户表失败");
            mErrorStrings.Add(CMD_CONNECT_TO_SERVER_FAIL, "连接服务器失败");
            mErrorStrings.Add(CMD_UPDATE_USERTABLE_FAIL, "更新用户失败");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_SELFSTATUS, "用户不能改变自己的帐号的状态");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_SELFPRIVILEGE, "用户不能改变自己的帐号的权限");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_NOT_SUBMEMBER, "用户不能修改非直接下线的信息");
            mErrorStrings.Add(CMD_USER_NO_CREATE_SUPERIOR_ACCOUT, "没有权限创建超级用户");
            mErrorStrings.Add(CMD_KEY_INT_FAILED, "充钱失败");
            mErrorStrings.Add(CMD_KEY_OUT_FAILED, "洗钱失败");
            mErrorStrings.Add(CMD_GET_COUNTER_GAMELIST_FAIL, "获取柜台游戏列表失败");
            mErrorStrings.Add(CMD_GET_GAMEINFO_FAIL, "获取游戏信息失败");
            mErrorStrings.Add(CMD_GET_USER_SUB_MEMBER_FAIL, "获取用户的下线信息失败");
            mErrorStrings.Add(CMD_GET_GAMEWINMODE_FAIL, "获取游戏赢钱模式失败");
            mErrorStrings.Add(CMD_USER_NO_CURRENT_GAME, "用户当前没在玩游戏");
            mErrorStrings.Add(CMD_USER_DO_NOT_LOGIN, "用户没有登录");
            mErrorStrings.Add(CMD_SET_USER_GAMERATE_FAILE, "设置游戏机率失败");
            mErrorStrings.Add(CMD_NONECOUNTER_CAN_NOT_LOGIN, "非柜台用户不能柜台身份登录");
            mErrorStrings.Add(CMD_DESK_ID_OCCUPY, "本桌人数已满");
            mErrorStrings.Add(CMD_IN_THE_GAME, "您已经在游戏中");
            mErrorStrings.Add(CMD_CLIENT_VERSION_IS_OLD, "客户端版本太旧");
            mErrorStrings.Add(CMD_SERVER_VERSION_IS_OLD, "服务端版本太旧");
            mErrorStrings.Add(CMD_DB_INSERT_FAILED, "写入数据库失败");
            mErrorStrings.Add(CMD_CREATE_DB_FAILED, "数据库创建失败");
            mErrorStrings.Add(CMD_INVALID_PLAYER_NAME, "无效的玩家用户名");
            mErrorStrings.Add(CMD_COUNTER_DO_NOT_LOGIN, "服务未登录");
            mErrorStrings.Add(CMD_NET_COUNTER_FULL_RUNNING, "所有NetCounter已经满负荷运行");
            mErrorStrings.Add(CMD_SERVER_STOP_SERVICE_TIME, "服务器维修时间：周一9:00~13:00");
            mErrorStrings.Add(CMD_ACCOUNT_STOP_USE, "您的账号已被停止使用");
            mErrorStrings.Add(CMD_MANAGER_ACCOUNT_STOP_USER, "管理者账号已经被禁止使用");
            mErrorStrings.Add(CMD_USER_PROFIT_LESS_THAN_CHILD, "上级账户利润小于子节点");
            mErrorStrings.Add(CMD_USER_NO_MONEY, "用户没有足够的分数");
            mErrorStrings.Add(CMD_OLDPASSWORD_IS_INCORRECT, "旧密码错误");
            mErrorStrings.Add(CMD_TRANS_ACCOUNT_FAILED, "转账失败");
            mErrorStrings.Add(CMD_KEEP_ACCOUNT_FAILED, "记账失败");
        }

        /// <summary>
        /// Covers the same 49 codes as initChinese.
        /// </summary>
        private void initEnglish()
        {
            mErrorStrings.Add(CMD_OK, "Operate Ok");
            mErrorStrings.Add(CMD_MACHINECODE_CONFLICT, "Machinecode is conflict");
            mErrorStrings.Add(CMD_MACHINECODE_NOT_EXGIST, "Machinecode not exgist");
            mErrorStrings.Add(CMD_USER_ALREADY_LOGIN, "User already login");
            mErrorStrings.Add(CMD_USER_NOT_EXGIST, "User not exgist");
            mErrorStrings.Add(CMD_USER_IS_EXGIST, "User already exgisted");
            mErrorStrings.Add(CMD_PASSWORD_IS_INCORRECT, "Password is incorrect");
            mErrorStrings.Add(CMD_USER_DISCONTINUATION, "User discontinuation");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_LOGIN, "User no privilege login");
            mErrorStrings.Add(CMD_MACHINECODE_REGESTER_ERROR, "Machinecode regester failed");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_CREATE_SUB_MEMBER, "User no privilege create sub member");
            mErrorStrings.Add(CMD_USERNAME_REPEAT, "User name repeat");
            mErrorStrings.Add(CMD_USER_PRIVILEGE_BIGTHEN_PRENT, "User privilege bigthen prent");
            mErrorStrings.Add(CMD_USER_NO_PRIVILEGE_CREATE_SHADOW, "User no privilege create shadow");
            mErrorStrings.Add(CMD_USER_NO_CREATE_OTHERS_SHADOW, "User no create others shadow");
            mErrorStrings.Add(CMD_INSERT_USERTABLE, "Insert user table failed");
            mErrorStrings.Add(CMD_CONNECT_TO_SERVER_FAIL, "Connect to server fail");
            mErrorStrings.Add(CMD_UPDATE_USERTABLE_FAIL, "Update user table failed");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_SELFSTATUS, "User not change myself account status");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_SELFPRIVILEGE, "User not change myself account privilege");
            mErrorStrings.Add(CMD_USER_NO_CHANGE_NOT_SUBMEMBER, "User not change  not direct submember");
            mErrorStrings.Add(CMD_USER_NO_CREATE_SUPERIOR_ACCOUT, "User not privilege create superior account");
            mErrorStrings.Add(CMD_KEY_INT_FAILED, "Key in failed");
            mErrorStrings.Add(CMD_KEY_OUT_FAILED, "Key out failed");
            mErrorStrings.Add(CMD_GET_COUNTER_GAMELIST_FAIL, "Get counter gamelist fail");
            mErrorStrings.Add(CMD_GET_GAMEINFO_FAIL, "Get game info fail");
            mErrorStrings.Add(CMD_GET_USER_SUB_MEMBER_FAIL, "Get user sub member fail");
            mErrorStrings.Add(CMD_GET_GAMEWINMODE_FAIL, "Get game win mode fail");
            mErrorStrings.Add(CMD_USER_NO_CURRENT_GAME, "User is not playing game now");
            mErrorStrings.Add(CMD_USER_DO_NOT_LOGIN, "User do not login");
            mErrorStrings.Add(CMD_SET_USER_GAMERATE_FAILE, "Reset user game rate fail");
            mErrorStrings.Add(CMD_NONECOUNTER_CAN_NOT_LOGIN, "You are not counter can't login");
            mErrorStrings.Add(CMD_DESK_ID_OCCUPY, "This desk number had been occupyed");
            mErrorStrings.Add(CMD_IN_THE_GAME, "You are in the gaming");
            mErrorStrings.Add(CMD_CLIENT_VERSION_IS_OLD, "The client version is too old");
            mErrorStrings.Add(CMD_SERVER_VERSION_IS_OLD, "The server version is too old");
            mErrorStrings.Add(CMD_DB_INSERT_FAILED, "Insert database error");
            mErrorStrings.Add(CMD_CREATE_DB_FAILED, "Create database error");
            mErrorStrings.Add(CMD_INVALID_PLAYER_NAME, "The player name is invalid");
            mErrorStrings.Add(CMD_COUNTER_DO_NOT_LOGIN, "The counter server do not login");
            mErrorStrings.Add(CMD_NET_COUNTER_FULL_RUNNING, "All counter is running full");
            mErrorStrings.Add(CMD_SERVER_STOP_SERVICE_TIME, "Server maintenance time：monday 9:00~13:00");
            mErrorStrings.Add(CMD_ACCOUNT_STOP_USE, "Your`s account is forbiden to use");
            mErrorStrings.Add(CMD_MANAGER_ACCOUNT_STOP_USER, "Manager`s account is forbiden to use");
            mErrorStrings.Add(CMD_USER_PROFIT_LESS_THAN_CHILD, "User's Share Less Than Child's");
            mErrorStrings.Add(CMD_USER_NO_MONEY, "User's Creadit is not enough");
            mErrorStrings.Add(CMD_OLDPASSWORD_IS_INCORRECT, "Old Password Is Incorrect");
            mErrorStrings.Add(CMD_TRANS_ACCOUNT_FAILED, "transfer failed");
            mErrorStrings.Add(CMD_KEEP_ACCOUNT_FAILED, "keep account failed");
        }
    }

    #endregion

    /// <summary>
    /// Sub-codes of the server's replies, as each reply packet's readFrom checks them.
    /// </summary>
    public enum SERVER_CODE
    {
        /// <summary>
        /// Lamp and monkey replies use the 82xx range, while 7PK replies sit between 4119 and 4128.
        /// </summary>
        S_MONKEY_INIT_REPLY = 8204,
        S_MONKEY_BET_REPLY = 8206,
        S_MONEY_START_REPLY = 8208,
        S_LAMP_INIT_REPLY = 8212,
        S_LAMP_BET_REPLY = 8213,
        S_LAMP_START_REPLY = 8215,
        S_LAMP_START_WHEEL_REPLY = 8219,
        S_LAMP_SELECT_COLOR_BALLS_REPLY = 8223,
        S_LAMP_HIT_COLORLAMP_REPLY = 8225,
        S_LAMP_GET_BETSTATE_REPLY = 8226,
        S_LAMP_CHANGE_BETSTATE_REPLY = 8228,
        S_7PK_INIT_REPLY = 4119,
        S_7PK_GET_BETS_REPLY = 4121,
        S_7PK_UPDATE_CREDIT = 4128,
        S_7PK_UPDATE_BiG_BOUNS = 4126,
    }

    public enum LANG
    {
        L_CHINESE = 0,
        L_ENGLISH = 1,
    }

    /// <summary>
    /// The values are the distinct powers of two 1, 2 and 4.
    /// </summary>
    public enum UserLoginType
    {
        E_CLIENT_LOGIN = 1,
        E_COUNTER_LOGIN = 2,
        E_WORKBACK_LOGIN = 4,
    }

    /// <summary>
    /// The values count up from E_NONE at 0, so E_7PK_GAME is 1 and E_25LINE_LAMP_GAME is 4.
    /// </summary>
    public enum GAME_TYPE
    {
        E_NONE = 0,
        E_7PK_GAME,
        E_5PK_GAME,
        E_MONKEY_GAME,
        E_25LINE_LAMP_GAME,
    }


    public enum SETTING_OPTIONS
    {
        E_CHANGE_FULLHOUSE = 1,
        E_CREDIT2BANKCREDIT_KEYIN = 2,
        E_BANKCREDIT2CREDIT_KEYOUT = 3,
        E_CHANGE_BETUNIT_INDEX = 4
    }

    // 猴子游戏庄闲
    public enum MONKEY_BET_TYPE
    {
        /// <summary>
        /// The values start at 15 rather than 0.
        /// </summary>
        MONKEY_BET_TYPE_ZHUANG = 15,
        MONKEY_BET_TYPE_HE = 16,
        MONKEY_BET_TYPE_XIAN = 17
    }

    /// <summary>
    /// 猴子游戏，角色类型
    /// </summary>
    public enum MONKEY_JP_TYPE
    {
        E_JP_NONE = 0,
        SUNGWUKONG = 1,
        /// <summary>
        /// Counts up from SUNGWUKONG, so FANBEI is 2 and BRID is 4.
        /// </summary>
        FANBEI,
        /// <summary>
        /// Equals 3.
        /// </summary>
        BANANA,
        BRID
    }

    /// <summary>
    /// 猴子游戏，倍率类型
    /// </summary>
    public enum MONKEY_WIN_MULTIPLE
    {
        /// <summary>
        /// Each member's value equals the multiplier its name spells out, from 3 up to 1000.
        /// </summary>
        E_THREE = 3,
        E_FOUR = 4,
        E_FIVE = 5,
        E_EIGHT = 8,
        E_TEN = 10,
        E_TWENTY = 20,
        E_THIRTY = 30,
        E_SIXTY = 60,
        E_EIGHTY = 80,
        E_HUNDRED = 100,
        E_HUN_TW_FIVE = 125,
        E_HUN_SEVEN_FIVE = 175,
        E_TWO_HUN = 200,
        E_FIVE_HUN = 500,
        E_THOUSAND = 1000
    }

    public enum LAMP_BALL_TYPE
    {
        E_LP_RED_BALL = 1,
        E_LP_BLUE_BALL,
    }


    public enum LAMP_COLOR_LAMP_TYPE
    {
        E_LP_RED_LAMP = 1,
        E_LP_BLUE_LAMP,
    }



    public enum LAMP_MULTIPLE_TYPE
    {
        E_LP_1x = 1,
        E_LP_2x = 2,
        E_LP_4X = 4,
        E_LP_6X = 6,
    }



    /// <summary>
    /// The values count from 0, so E_LP_GENIE is 13 and there are 14 card types.
    /// </summary>
    public enum LAMP_CARD_TYPE
    {
        E_LP_ALADDIN = 0,
        E_LP_TEAPOT,
        E_LP_JAFAR,
        E_LP_PRINCESS,
        E_LP_CHEST,
        E_LP_CASTLE,
        E_LP_RUG,
        E_LP_ACE,
        E_LP_K,
        E_LP_Q,
        E_LP_J,
        E_LP_TEN,
        E_LP_NINE,
        E_LP_GENIE,
    }


    public enum LAMP_TANK_SPIN
    {
        E_LP_TANK_NULL = 0,
        E_LP_TANK_FREESPIN = 1,
        /// <summary>
        /// Equals 2.
        /// </summary>
        E_LP_TANK_LIGHTSPIN,
    }


    public enum LAMP_TANKS_ENERGE
    {
        E_LP_TK_ONE = 1,
        E_LP_TK_TWO = 2,
        E_LP_TK_THREE = 3,
        E_LP_TK_FOUR = 4,
        E_LP_TK_FIVE = 5,
        E_LP_TK_SIX = 6,
        E_LP_TK_SEVEN = 7,
        E_LP_TK_EIGHT = 8,
        E_LP_TK_NINE = 9,
        /// <summary>
        /// One through nine are plain levels, and 10 is the free-spin step.
        /// </summary>
        E_LP_TK_FREESPIN = 10,
    }

    public enum LAMP_JP_TYPE
    {
        E_LP_JPNULL=0,
        E_LP_MINIJP=1,
        /// <summary>
        /// The values count up from E_LP_MINIJP at 1, so E_GRANDJP is 4.
        /// </summary>
        E_LP_MINORJP,
        E_MAJORJP,
        E_GRANDJP,
    }
}
