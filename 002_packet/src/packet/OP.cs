/*
 * Defines the integer op codes that packets write as their op and sub-op words and check on read.
 * The codes fall into blocks by their upper bits, such as 0x1000 for login, pc and counter
 * operations, 0x2000 for in-game operations, 0x5000 for TRANS_ codes and 0x8000 for hall
 * management. GameLampChangeBetState, for example, writes the block head GAME_OPERATE_LAMP_OP as
 * its op word and GAME_LAMP_CHANGE_BET_STATE_OP as its sub-op. Because both ends compare these
 * exact values, any change alters the wire format and must be made on every peer at once.
 */
namespace packet
{
	/// <summary>
	/// Holds only constants. Because they are declared const, C# copies each value into every
	/// referencing assembly at compile time, so after a value is edited, all dependent assemblies
	/// must be rebuilt or they keep the old number.
	/// </summary>
	public class OP
	{
		 /// <summary>
		 /// The two protocol version numbers, 255 and 245, lie below 4096 and outside every op
		 /// block, so they cannot equal any op code defined here.
		 /// </summary>
		 public const int GAME_CLINET_PROTOCAL_VERSION = 255;	 
		 public const int COUNTER_WOKBACK_PROTOCAL_VERSION = 245;	 
		 /// <summary>
		 /// Login and pc-operation codes start at 4096 (0x1000), with request and reply adjacent,
		 /// as in USER_LOGIN_OP 4096 and USER_LOGIN_REPLY_OP 4097.
		 /// </summary>
		 public const int USER_LOGIN_OP = 4096;
		 public const int USER_LOGIN_REPLY_OP = 4097;
		 public const int GAME_KEY_OUT = 4098;
		 public const int PC_OPERATE_OP = 4099;
		 public const int PC_OPERATE_REGISTER_OP = 4100;
		 public const int PC_OPERATE_REGISTER_REPLY_OP = 4101;
		 public const int PC_OPERATE_MACHINECODE_LOGIN_OP = 4102;
		 public const int PC_OPERATE_MACHINECODE_LOGIN_REPLY_OP = 4103;
		 public const int PC_OPERATE_USER_REG_OP = 4104;
		 public const int PC_OPERATE_USER_REG_REPLY_OP = 4105;
		 public const int PC_OPERATE_USER_LOGIN_OP = 4106;
		 public const int PC_OPERATE_USER_LOGIN_REPLY_OP = 4107;
		 public const int PC_OPERATE_CHANGE_PASSWORD_OP = 4108;
		 public const int PC_OPERATE_CHANGE_PASSWORD_REPLY_OP = 4109;

		 public const int GAME_ROOMS_OP = 4108;
		 public const int GAME_ROOM_ADD_GAME_OP = 4109;
		 public const int GAME_ROOM_DEL_GAME_OP = 4110;

		 public const int COUNTER_BROCAST_OP = 4111;
		 public const int COUNTER_QUERY_OP = 4112;
		 public const int COUNTER_QUERY_REPLY_OP = 4113;
		 public const int COUNTER_PC_GAMES_NOTICE_OP = 4114;
		 public const int GAME_HALL_INIT_OP = 4115;
		 /// <summary>
		 /// PcUserMoneyUpdatePacket writes this code alone as its op word, with no sub-op after it.
		 /// </summary>
		 public const int PC_USER_MONEY_UPDATE = 4116;
		 /// <summary>
		 /// The seven-card poker codes from 4117 to 4121 continue the 0x1000 block rather than
		 /// opening a new one.
		 /// </summary>
		 public const int GAME_7PK_OP = 4117;
		 public const int GAME_7PK_ING_OP = 4118;
		 public const int GAME_7PK_ING_REPLY_OP = 4119;
		 public const int GAME_7PK_SETTING_OP = 4120;
		 public const int GAME_7PK_SETTING_REPLY_OP = 4121;
		 public const int GAME_7PK_UPDATE_BANKCREDIT_OP = 4128;
		 public const int BROCAST_MSG_OP_NOTCE = 4123;
		 public const int KEEP_ALIVE_OP = 4124;

		 public const int PC_OPERATE_FORCE_ESC_PLAYER = 4125;
		 public const int GAME_7PK_UPDATE_BIG_BOUNS_OP = 4126;
		 public const int COUNTER_RESET_JP_OP = 4127;

		 /// <summary>
		 /// In-game operations start at 8192 (0x2000). After GAME_OPERATE_OP_7PK at 8193, the codes
		 /// 8194 to 8201 alternate request and reply, each reply one above its request.
		 /// </summary>
		 public const int GAME_OPERATE_OP = 8192;
		 public const int GAME_OPERATE_OP_7PK = 8193;
		 public const int GAME_7PK_START = 8194;
		 public const int GAME_7PK_START_REPLY = 8195;
		 public const int GAME_7PK_EXIT = 8196;
		 public const int GAME_7PK_EXIT_REPLY = 8197;
		 public const int GAME_7PK_BET = 8198;
		 public const int GAME_7PK_BET_REPLY = 8199;
		 public const int GAME_7PK_OPEN_CARD = 8200;
		 public const int GAME_7PK_OPEN_CARD_REPLY = 8201;

                 // taiwan monkey
                 public const int GAME_OPERATE_MONKEY_OP = 8202;
                 /// <summary>
                 /// The monkey-game codes continue the 0x2000 block from 8203 to 8208 after the
                 /// group head GAME_OPERATE_MONKEY_OP at 8202, each reply one above its request.
                 /// </summary>
                 public const int GAME_MONKEY_INIT_OP = 8203;
                 public const int GAME_MONKEY_INIT_REPLY_OP = 8204;
                 public const int GAME_MONKEY_BET_OP = 8205;
                 public const int GAME_MONKEY_BET_REPLY_OP = 8206;
                 public const int GAME_MONKEY_START_OP = 8207;
                 public const int GAME_MONKEY_START_REPLY_OP = 8208;
		 /// <summary>
		 /// Placed at 8209 between the monkey and lamp groups, with no REPLY partner in this class.
		 /// </summary>
		 public const int GAME_EXIT_OP = 8209;

		 
		 //chinese lamp in USA
                 public const int GAME_OPERATE_LAMP_OP = 8210;
                 /// <summary>
                 /// The lamp-game codes follow the group head GAME_OPERATE_LAMP_OP (8210), which
                 /// GameLampChangeBetState and its reply write as their op word.
                 /// </summary>
                 public const int GAME_LAMP_INIT_OP = 8211;
                 public const int GAME_LAMP_INIT_REPLY_OP = 8212;
                 public const int GAME_LAMP_BET_OP = 8213;
                 public const int GAME_LAMP_BET_REPLY_OP = 8213;
                 public const int GAME_LAMP_START_OP = 8214;
                 public const int GAME_LAMP_START_REPLY_OP = 8215;
                 public const int GAME_LAMP_AWARDS_OP = 8216;
                 public const int GAME_LAMP_AWARDS_REPLY_OP = 8217;
		 public const int GAME_LAMP_START_WHEEL_OP = 8218;
		 public const int GAME_LAMP_START_WHEEL_REPLY_OP = 8219;
		 public const int GAME_LAMP_COLOR_LAMP_INIT_OP = 8220;
		 public const int GAME_LAMP_COLOR_LAMP_INIT_REPLY_OP = 8221;
		 public const int GAME_LAMP_ENTER_COLOR_LAMP_OP = 8222;
		 public const int GAME_LAMP_ENTER_COLOR_LAMP_REPLY_OP = 8223;
		 public const int GAME_LAMP_COLOR_LAMP_OPEN_OP = 8224;
		 public const int GAME_LAMP_COLOR_LAMP_OPEN_REPLY_OP = 8225;
		 public const int GAME_LAMP_GET_BET_STATE_OP = 8226;
		 public const int GAME_LAMP_GET_BET_STATE_REPLY_OP = 8226;
		 /// <summary>
		 /// 8227 and 8228 are the sub-ops that GameLampChangeBetState and
		 /// GameLampChangeBetStateReply write and require; changing either breaks parsing of
		 /// packets from peers built with the old value.
		 /// </summary>
		 public const int GAME_LAMP_CHANGE_BET_STATE_OP = 8227;
		 public const int GAME_LAMP_CHANGE_BET_STATE_REPLY_OP = 8228;
		 
		 /// <summary>
		 /// Work-back user management occupies 12288 to 12296 (0x3000 to 0x3008).
		 /// </summary>
		 public const int WORKBACK_USER_MANAGENT_OP = 12288;//for topsvr
		 public const int WORKBACK_USER_MANAGENT_REPLY = 12289;//for topsvr
		 public const int WORKBACK_CREATE_USER_OP = 12290;
		 public const int WORKBACK_CHANGE_USER_PASSWORD_OP = 12291;
		 public const int WORKBACK_CHANGE_USER_STATUS_OP = 12292;
		 public const int WORKBACK_CHANGE_USER_PRIVILEGE_OP = 12293;
		 public const int WORKBACK_CHANGE_USER_ALIAS_OP = 12294;
		 public const int WORKBACK_USER_KEYIN = 12295;
		 public const int WORKBACK_USER_KEYOUT = 12296;
		
		 /// <summary>
		 /// Admin queries start at 12304 (0x3010), which leaves 12297 to 12303 unassigned.
		 /// </summary>
		 public const int WORKBACK_QUERY_OP = 12304;//for admin
		 public const int WORKBACK_QUERY_ERROR_REPLAY = 12305;
		 public const int WORKBACK_QUERY_SUBMENBER_OP = 12306;
		 public const int WORKBACK_QUERY_SUBMENBER_SEND = 12307;
		 public const int WORKBACK_QUERY_SUBMENBER_SEND_OVER = 12308;
		 public const int WORKBACK_QUERY_ROLE_OP = 12309;
		 public const int WORKBACK_QUERY_ROLE_REPLY = 12310;
		
		 /// <summary>
		 /// Counter-to-server queries occupy 16384 to 16391 (0x4000 to 0x4007).
		 /// </summary>
		 public const int COUNTER2CCS_QUERY_OP = 16384;//for testing
		 public const int COUNTER2CCS_QUERY_ERROR_REPLY = 16385;
		 public const int COUNTER2CCS_QUERY_GAMELIST_OP = 16386;
		 public const int COUNTER2CCS_QUERY_GAMELIST_REPLAY = 16387;
		 public const int COUNTER2CCS_QUERY_GAMEWINMODE_OP = 16388;
		 public const int COUNTER2CCS_QUERY_GAMEWINMODE_REPLAY = 16389;
		 public const int NETWORK_PLAYER_QUERY_COUNTER_OP = 16390;// context body is the id of player.
		 public const int NETWORK_PLAYER_QUERY_COUNTER_REPLY_OP = 16391;
		
		 /// <summary>
		 /// The TRANS_ codes run consecutively from 20480 (0x5000) to 20513, with each reply one
		 /// above its request wherever a reply exists.
		 /// </summary>
		 public const int TRANS_HEAD_OP = 20480;
		 public const int TRANS_COUNTER_MEMBER_QUERY_OP = 20481;
		 public const int TRANS_COUNTER_MEMBER_QUERY_REPLY_OP = 20482;
		 public const int TRANS_PC_CURGAME_QUERY_OP = 20483;
		 public const int TRANS_PC_CURGAME_QUERY_REPLY_OP = 20484;
		 public const int TRANS_PC_GAMEMODE_QUERY_OP = 20485;
		 public const int TRANS_PC_GAMEMODE_QUERY_REPLY_OP = 20486;
		 public const int TRANS_PC_RESETGAME_RATE_OP = 20487;
		 public const int TRANS_PC_RESETGAME_RATE_REPLY_OP = 20488;
		 public const int TRANS_PC_HOTGAME_OP = 20489;
		 public const int TRANS_PC_CREATE_ACCOUNT_OP = 20490;
		 public const int TRANS_PC_CREATE_ACCOUNT_REPLY_OP = 20491;
		 public const int TRANS_PC_GETKEYINOUT_INFO_OP = 20492;
		 public const int TRANS_PC_GETKEYINOUT_INFO_REPLY_OP = 20493;
		 public const int TRANS_PC_SETKEYINOUT_INFO_OP = 20494;
		 public const int TRANS_PC_SETKEYINOUT_INFO_REPLY_OP = 20495;
		 public const int TRANS_PC_ACCOUNT_QUERY_OP = 20496;
		 public const int TRANS_PC_ACCOUNT_TRANS_BEGIN_OP = 20497;
		 public const int TRANS_PC_ACCOUNT_TRANSING_DATA_OP = 20498;
		 public const int TRANS_PC_ACCOUNT_TRANS_END_OP = 20499;
		 public const int TRANS_PC_CHANG_PASSWORD_OP = 20500;
		 public const int TRANS_PC_CHANG_PASSWORD_REPLY_OP = 20501;
		 public const int TRANS_PC_CHANG_STATE_OP = 20502;
		 public const int TRANS_PC_CHANG_STATE_REPLY_OP = 20503;
		 public const int TRANS_PC_GAME_7PK_RECORD_OP = 20504;
		 public const int TRANS_PC_GAME_7PK_RECORD_REPLY_OP = 20505;
		 public const int TRANS_PC_TOTAL_ACCOUNT_OP = 20506;
		 public const int TRANS_PC_TOTAL_ACCOUNT_REPLY_OP = 20507;
		 public const int TRANS_MONKEY_HISTORY_OP = 20508;
		 public const int TRANS_MONKEY_HISTORY_REPLY_OP =	 20509;
		 public const int TRANS_GET_GAMEJPS_OP = 20510;
		 public const int TRANS_GET_GAMEJPS_REPLY_OP = 20511;
		 public const int TRANS_SET_GAMEJPS_OP = 20512;
		 public const int TRANS_SET_GAMEJPS_REPLY_OP = 20513;
		 
		 /// <summary>
		 /// Account and user codes start at 24576 (0x6000); the USER_ pairs from 24592 to 24601
		 /// each put the reply one above its request.
		 /// </summary>
		 public const int ACCOUNT_QUERY_OP = 24576;
		 public const int PC_GAME_RECORD_QUERY_OP = 24577;  
		 public const int PC_GAME_RECORD_QUERY_REPLY_OP = 24578;
		 public const int SYS_ACCOUNT_TO_CCS_OP = 24579;
		 public const int SYS_ACCOUNT_12TIMER_OP = 24835;
		 public const int SYS_ACCOUNT_QUERY_OP = 24580;
		 public const int SYS_ACCOUNT_TRANS_BEGIN_OP = 24581;
		 public const int SYS_ACCOUNT_TRANSING_DATA_OP = 24582;
		 public const int SYS_ACCOUNT_TRANS_END_OP = 24583;
		 public const int CURRENT_TIME_QUERY_OP = 24584;
		 public const int CURRENT_TIME_QUERY_REPLY_OP = 24585;
		 public const int USER_GET_CREDIT_OP = 24592;
		 public const int USER_GET_CREDIT_REPLY_OP = 24593;
		 public const int USER_KEYIN_KEYOUT_OP = 24594;
		 public const int USER_KEYIN_KEYOUT_REPLY_OP = 24595;
		 public const int USER_CHANGE_PASSWORD_OP = 24596;
		 public const int USER_CHANGE_PASSWORD_REPLY_OP = 24597;
		 public const int USER_GET_PROFIT_OP = 24598;
		 public const int USER_GET_PROFIT_REPLY_OP = 24599;
		 public const int USER_CHANG_PORFIT_OP = 24600;
		 public const int USER_CHANG_PORFIT_REPLY_OP = 24601;
		 public const int USER_CHANGE_STATE_OP = 24602;
		 public const int PLAYER_KEYIN_TO_CCS_OP = 24603;
		 public const int USER_CHANGE_PRIVILEGE_OP = 24604;

		 /// <summary>
		 /// The timer codes occupy 28673 to 28677 (0x7001 to 0x7005).
		 /// </summary>
		 public const int TIMER_HEAD_OP = 28673;
		 public const int TIMER_COMMIT_NEW_NOTCIE_OP = 28674;
		 public const int TIMER_12TIME_OP = 28675;
		 public const int TIMER_STOP_ALLGAME = 28676;
		 public const int TIMER_START_ALLGAME = 28677;

		 /// <summary>
		 /// The hall-management group head, written as the op word by both GetGameRecordPacket and
		 /// GetGameRecordReplyPacket.
		 /// </summary>
		 public const int GAME_HALL_MANAGE_OP = 32768;
		 public const int UPDATE_GAME_HALL_DESKS_OP = 32769;
		 public const int UPDATE_GAME_HALL_DESKS_REPLY_OP = 32770;
		 /// <summary>
		 /// GET_RECORD_OP is the sub-op of the request, and GET_7PK_RECORD_REPLY_OP on the next
		 /// line is the sub-op of the record list sent back.
		 /// </summary>
		 public const int GET_RECORD_OP = 32771;
		 public const int GET_7PK_RECORD_REPLY_OP = 32772;
		 public const int CHOOSE_DESKID_AND_START_GAME_OP = 32773;
		 public const int CHOOSE_DESKID_AND_START_GAME_REPLY_OP = 32774;
		 public const int CLEAR_DESKID_OP = 32775;
		 public const int UPDATE_DESKID_OP = 32776;
		 public const int UPDATE_DESKID_TO_SVR_OP = 32777;
		 public const int START_GAME_IMMDIATELY_OP = 32778;
		 public const int ESC_GAME_IMMDIATELY_OP = 32779;
		 public const int REFRESH_ALL_PLAYER_OP = 32780;
		 public const int REFRESH_ALL_PLAYER_REPLY_OP = 32781;
		 public const int TRANSFER_PLAYER_CREADIT_OP = 32782;
		 public const int TRANSFER_PLAYER_HISTORY_OP = 32783;
		 public const int TRANSFER_PLAYER_HISTORY_REPLY_OP = 32784;
		 public const int TRANSFER_PLAYER_CREADIT_REPLY_OP = 32785;
		 public const int TRANSFER_REFRESH_ALL_PLAYER_OP = 32786;
		 public const int TRANSFER_REFRESH_ALL_PLAYER_REPLY_OP = 32787;
		 public const int QUERY_PLAYER_KEYINOUT_HISTORY_OP = 32788;
		 public const int QUERY_PLAYER_KEYINOUT_HISTORY_REPLY_OP = 32789;
		 public const int PLAYER_KEEP_ACCOUNT_OP = 32790;
		 public const int PLAYER_KEEP_ACCOUNT_REPLY_OP = 32791;

		 /// <summary>
		 /// The network counter login codes start at 36864 (0x9000), with request and reply
		 /// adjacent.
		 /// </summary>
		 public const int NET_COUNTER_LOGIN_OP = 36864;
		 public const int NET_COUNTER_LOGIN_REPLY_OP = 36865;
		 public const int NEW_NET_COUNTER_OP = 36866;
		 public const int NEW_NET_COUNTER_REPLY_OP = 36867;
		 
		 /// <summary>
		 /// Instances carry no state because every member is a constant; code reads the values as
		 /// OP.NAME without constructing an instance.
		 /// </summary>
		 public OP()
		{
		}
		
		 
	}
}
