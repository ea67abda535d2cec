/*
 * Plain data structs carry game results and state in the client namespace, filled field by field
 * from their constructors, mostly with types from the packet namespace. Several constructors take
 * jackpot pool amounts as ints and store them as floats divided by 100, while other money fields
 * are only widened to float. Array arguments are stored by reference, never copied.
 * Game7PKdataResultData also has a shallow copy constructor and setData, which overwrites an
 * existing value and reuses its arrays where it can.
 */
using packet;

namespace client
{
    public struct MonkeyData
    {
        /// <summary>
        /// The caller's array is stored as is, so later changes to that array show through this
        /// field.
        /// </summary>
        public  int[] squence;
        public MonkeyWinMultiple winner;
        public int winBet;
        public MONKEY_JP_TYPE jpType;
        public int jpMoney;
        public int jpHiter;
        public int jpMultiple;
        public MONKEY_BET_TYPE zhHeXian;
        public int zhHeXianWin;
        public int totalWin;
        /// <summary>
        /// Unlike the int amounts, this stays a double and is taken from the argument unchanged.
        /// </summary>
        public double remainMoney;

        /// <summary>
        /// The parameter order differs from the field order: jpHiter_ and jpMultiple_ come last,
        /// after remainMoney_. Positional callers must follow this signature.
        /// </summary>
        public MonkeyData(int[] squence_, MonkeyWinMultiple winner_, int winBet_, MONKEY_JP_TYPE jpType_,
                            int jpMoney_, MONKEY_BET_TYPE zhHeXian_, int zhHeXianWin_, int totalWin_, double remainMoney_,int jpHiter_,int jpMultiple_)
        {
            squence = squence_;
            winner = winner_;
            winBet = winBet_;
            jpType = jpType_;
            jpMoney = jpMoney_;
            zhHeXian = zhHeXian_;
            zhHeXianWin = zhHeXianWin_;
            totalWin = totalWin_;
            remainMoney = remainMoney_;
            jpHiter = jpHiter_;
            jpMultiple = jpMultiple_;
        }
    }

    public struct LampInitData
    {
        public GameLampTableItem[] mLampItems;
        public GameLampLineItem[] mLampLineItems;
        /// <summary>
        /// These four fields hold the pool amounts already divided by 100 in the constructor.
        /// </summary>
        public float mJpMiniMoney;
        public float mJpMinorMoney;
        public float mJpMajor;
        public float mJpGrand;
        public LAMP_TANKS_ENERGE mTanksEnerge;
        public float mGameState;

        /// <summary>
        /// Each int jackpot amount is divided by 100f, so 12345 becomes 123.45f. The line arrays
        /// are shared with the caller, and mGameState_ is stored unchanged.
        /// </summary>
        public LampInitData(GameLampTableItem[] mLampItems_, GameLampLineItem[] mLampLineItems_, int mJpMiniMoney_,
            int mJpMinorMoney_, int mJpMajor_, int mJpGrand_, LAMP_TANKS_ENERGE mTanksEnerge_ , float mGameState_)
        {
            mLampItems = mLampItems_;
            mLampLineItems = mLampLineItems_;
            mJpMiniMoney = mJpMiniMoney_ / 100f;
            mJpMinorMoney = mJpMinorMoney_ / 100f;
            mJpMajor = mJpMajor_ / 100f;
            mJpGrand = mJpGrand_ / 100f;
            mTanksEnerge = mTanksEnerge_;
            mGameState = mGameState_;
        }
    }

    public struct BetResult
    {
        /// <summary>
        /// Only the four jackpot fields are rescaled. mTotalBetMoney and mRemainMoney are the int
        /// arguments widened to float, so 500 stays 500f.
        /// </summary>
        public int mLineIndex;
        public float mTotalBetMoney;
        public float mRemainMoney;
        public float mJpMiniMoney;
        public float mJpMinorMoney;
        public float mJpMajor;
        public float mJpGrand;
        public LAMP_TANKS_ENERGE mTanksEnerge;

        /// <summary>
        /// Jackpot amounts are divided by 100f, for example 250000 becomes 2500f. The bet total and
        /// remaining money keep their int values as floats.
        /// </summary>
        public BetResult(int mLineIndex_, int mTotalBetMoney_, int mRemainMoney_, int mJpMiniMoney_,
            int mJpMinorMoney_, int mJpMajor_, int mJpGrand_, LAMP_TANKS_ENERGE mTanksEnerge_)
        {
            mLineIndex = mLineIndex_;
            mTotalBetMoney = mTotalBetMoney_;
            mRemainMoney = mRemainMoney_;
            mJpMiniMoney = mJpMiniMoney_ / 100f;
            mJpMinorMoney = mJpMinorMoney_ / 100f;
            mJpMajor = mJpMajor_ / 100f;
            mJpGrand = mJpGrand_ / 100f;
            mTanksEnerge = mTanksEnerge_;
        }
    }

    public struct LampGameResult
    {
        public GameLampHitLineValue[] mHitLineValues;
        public GameLampTableItem[] mLampItems;
        /// <summary>
        /// mWinMoney and mRemainMoney are unscaled widened ints, mJpWinMoney stays an int, and only
        /// the four jackpot pools are divided by 100.
        /// </summary>
        public float mWinMoney;
        public int mHitLineIndex;
        public int mJpWinMoney;
        public LAMP_JP_TYPE mJpType;
        public float mRemainMoney;
        public float mJpMiniMoney;
        public float mJpMinorMoney;
        public float mJpMajor;
        public float mJpGrand;
        public LAMP_TANKS_ENERGE mTanksEnerge;
        public LAMP_TANK_SPIN mTankSpin;

        /// <summary>
        /// Both arrays are kept by reference, and the jackpot pool arguments are divided by 100f,
        /// as in LampInitData.
        /// </summary>
        public LampGameResult(GameLampHitLineValue[] mHitLineValues_, GameLampTableItem[] mLampItems_,
            int mWinMoney_, int mHitLineIndex_, int mJpWinMoney_, LAMP_JP_TYPE mJpType_,
            int mRemainMoney_, int mJpMiniMoney_, int mJpMinorMoney_, int mJpMajor_, int mJpGrand_, LAMP_TANKS_ENERGE mTanksEnerge_,
            LAMP_TANK_SPIN mTankSpin_)
        {
            mHitLineValues = mHitLineValues_;
            mLampItems = mLampItems_;
            mWinMoney = mWinMoney_;
            mHitLineIndex = mHitLineIndex_;
            mJpWinMoney = mJpWinMoney_;
            mJpType = mJpType_;
            mRemainMoney = mRemainMoney_;
            mJpMiniMoney = mJpMiniMoney_ / 100f;
            mJpMinorMoney = mJpMinorMoney_ / 100f;
            mJpMajor = mJpMajor_ / 100f;
            mJpGrand = mJpGrand_ / 100f;
            mTanksEnerge = mTanksEnerge_;
            mTankSpin = mTankSpin_;
        }
    }

    public struct WheelResult
    {
        public GameLampHitLineValue[] mHitLineValues;
        public GameLampTableItem[] mLampItems;
        public float mWinMoney;
        public int mHitLineIndex;
        public LAMP_MULTIPLE_TYPE mHitMultiple;
        public int mMultipleWinMoney;
        public float mRemainMoney;
        public int mRemainCount;

        /// <summary>
        /// No value is rescaled here. The int win and remaining money are widened to float, and
        /// mMultipleWinMoney and mRemainCount stay ints.
        /// </summary>
        public WheelResult(GameLampHitLineValue[] mHitLineValues_, GameLampTableItem[] mLampItems_,
            int mWinMoney_, int mHitLineIndex_, LAMP_MULTIPLE_TYPE mHitMultiple_, int mMultipleWinMoney_,
            int mRemainMoney_, int mRemainCount_)
        {
            mHitLineValues = mHitLineValues_;
            mLampItems = mLampItems_;
            mWinMoney = mWinMoney_;
            mHitLineIndex = mHitLineIndex_;
            mHitMultiple = mHitMultiple_;
            mMultipleWinMoney = mMultipleWinMoney_;
            mRemainMoney = mRemainMoney_;
            mRemainCount = mRemainCount_;
        }
    }

    public struct Game7PKdataResultData
    {
        public int m_houseID;
        public int m_bounsCredit;
        public int m_bounsID;
        public int[] m_appendWins;
        public int m_betUnitIndex;
        public int m_credit;
        public int m_nextBet;
        public int m_JP;
        public int[] m_bets;
        public int[] m_wins;
        public int m_whichWin;
        public int m_whichAppendWin;
        public int[] m_cards;
        public int m_rng;
        public int m_error;
        public int m_bankCredit;
        public int m_whichiJP;
        public int m_jpValue;
        public int m_isDouble;
        public bool m_isBigBouns;

        /// <summary>
        /// Every scalar int field gets the same value, and m_isBigBouns is false. The arrays are
        /// new and zero filled with lengths 5, 4, 10 and 9. new Game7PKdataResultData(0) gives an
        /// all-zero record whose arrays setData can later fill in place when the incoming arrays
        /// have those lengths.
        /// </summary>
        public Game7PKdataResultData(int data)
        {
            m_houseID = data;
            m_bounsCredit = data;
            m_bounsID = data;
            m_appendWins = new int[5];
            m_betUnitIndex = data;
            m_credit = data;
            m_nextBet = data;
            m_JP = data;
            m_bets = new int[4];
            m_wins = new int[10];
            m_whichWin = data;
            m_whichAppendWin = data;
            m_cards = new int[9];
            m_rng = data;
            m_error = data;
            m_bankCredit = data;
            m_whichiJP = data;
            m_jpValue = data;
            m_isDouble = data;
            m_isBigBouns = false;
        }

        /// <summary>
        /// The four arrays are stored by reference, so this value and the caller share them.
        /// </summary>
        public Game7PKdataResultData(int m_houseID_, int m_bounsCredit_, int m_bounsID_, int[] m_appendWins_,
            int m_betUnitIndex_, int m_credit_, int m_nextBet_, int m_JP_, int[] m_bets_, int[] m_wins_,
            int m_whichWin_, int m_whichAppendWin_, int[] m_cards_, int m_rng_, int m_error_, int m_bankCredit_,
            int m_whichiJP_, int m_jpValue_, int m_isDouble_, bool m_isBigBouns_)
        {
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
        /// This is a shallow copy. The four array fields point to the same arrays as other. A later
        /// in-place write through setData on either value also changes the arrays the other one
        /// sees.
        /// </summary>
        public Game7PKdataResultData(Game7PKdataResultData other)
        {
            m_houseID = other.m_houseID;
            m_bounsCredit = other.m_bounsCredit;
            m_bounsID = other.m_bounsID;
            m_appendWins = other.m_appendWins;
            m_betUnitIndex = other.m_betUnitIndex;
            m_credit = other.m_credit;
            m_nextBet = other.m_nextBet;
            m_JP = other.m_JP;
            m_bets = other.m_bets;
            m_wins = other.m_wins;
            m_whichWin = other.m_whichWin;
            m_whichAppendWin = other.m_whichAppendWin;
            m_cards = other.m_cards;
            m_rng = other.m_rng;
            m_error = other.m_error;
            m_bankCredit = other.m_bankCredit;
            m_whichiJP = other.m_whichiJP;
            m_jpValue = other.m_jpValue;
            m_isDouble = other.m_isDouble;
            m_isBigBouns = other.m_isBigBouns;
        }

        /// <summary>
        /// Scalars are copied first, then each array in turn. All four arrays on both values must
        /// be non-null, because their Length is read. A default struct has null arrays, so it
        /// cannot take setData until the arrays are set. Because this is a struct, calling setData
        /// on a copy changes only that copy's fields, though it can still write into shared arrays.
        /// </summary>
        public void setData(Game7PKdataResultData other)
        {
            m_houseID = other.m_houseID;
            m_bounsCredit = other.m_bounsCredit;
            m_bounsID = other.m_bounsID;
            m_betUnitIndex = other.m_betUnitIndex;
            m_credit = other.m_credit;
            m_nextBet = other.m_nextBet;
            m_JP = other.m_JP;
            m_whichWin = other.m_whichWin;
            m_whichAppendWin = other.m_whichAppendWin;
            m_rng = other.m_rng;
            m_error = other.m_error;
            m_bankCredit = other.m_bankCredit;
            m_whichiJP = other.m_whichiJP;
            m_jpValue = other.m_jpValue;
            m_isDouble = other.m_isDouble;
            m_isBigBouns = other.m_isBigBouns;
            // For example, if this array has 5 elements and other's has 5, values are copied into
            // the existing array and it keeps its identity. If other's has 6, this field takes
            // other's array object and from then on shares it.
            if (m_appendWins.Length != other.m_appendWins.Length)
                m_appendWins = other.m_appendWins;
            else
            {
                // Starting at -1 with a pre-increment visits indexes 0 through Length-1. An empty
                // array runs no iterations.
                int i = -1;
                while ((++i) < other.m_appendWins.Length)
                {
                    m_appendWins[i] = other.m_appendWins[i];
                }
            }
            // The bets array follows the same rule: copy in place on equal length, otherwise take
            // other's reference.
            if (m_bets.Length != other.m_bets.Length)
                m_bets = other.m_bets;
            else
            {
                int i = -1;
                while ((++i) < other.m_bets.Length)
                {
                    m_bets[i] = other.m_bets[i];
                }
            }
            // The wins array gets the same length check. A record built with the int constructor
            // has 10 slots here.
            if (m_wins.Length != other.m_wins.Length)
                m_wins = other.m_wins;
            else
            {
                int i = -1;
                while ((++i) < other.m_wins.Length)
                {
                    m_wins[i] = other.m_wins[i];
                }
            }
            // The cards array gets the same length check. A record built with the int constructor
            // has 9 slots here.
            if (m_cards.Length != other.m_cards.Length)
                m_cards = other.m_cards;
            else
            {
                int i = -1;
                while ((++i) < other.m_cards.Length)
                {
                    m_cards[i] = other.m_cards[i];
                }
            }
        }
    }

    /// <summary>
    /// Three ints are stored as given: a setting id, its result and an error value.
    /// </summary>
    public struct Game7PKSettingData
    {
        public int m_setId;
        public int m_result;
        public int m_error;

        public Game7PKSettingData(int m_setId_, int m_result_, int m_error_)
        {
            m_setId = m_setId_;
            m_result = m_result_;
            m_error = m_error_;
        }
    }

    /// <summary>
    /// The bank credit and credit are kept as the raw ints passed in, with no scaling.
    /// </summary>
    public struct Game7PKUpdateBankCreditData
    {
        public int m_bankCredit;
        public int m_credit;

        public Game7PKUpdateBankCreditData(int m_bankCredit_, int m_credit_)
        {
            m_bankCredit = m_bankCredit_;
            m_credit = m_credit_;
        }
    }

    /// <summary>
    /// The bonus credit and bonus id are kept as given. These match the two bonus fields that
    /// setData copies into Game7PKdataResultData.
    /// </summary>
    public struct Game7pkUpdateBigBounsData
    {
        public int m_bounsCredit;
        public int m_bounsID;

        public Game7pkUpdateBigBounsData(int m_bounsCredit_, int m_bounsID_)
        {
            m_bounsCredit = m_bounsCredit_;
            m_bounsID = m_bounsID_;
        }
    }
}
