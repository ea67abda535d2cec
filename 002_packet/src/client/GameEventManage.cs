/*
 * Turns server replies for three games into C# events. processMonkeyGame, processLampGame and
 * process7PKGame each read the shared helper stream, which must already hold one received packet.
 * Each takes the packet's third 32-bit value as the server code, rewinds to offset 0 and lets the
 * matching reply packet parse the whole message. Each case copies the packet's fields into one
 * event's arguments or data object and raises that event. Replies that carry a balance also store
 * it in mMoney, and some replies are dropped unless their mPcId equals this object's mPcId.
 */
using packet;
using global;
using System;

namespace client
{
    public class GameEventManage
    {
        protected String mServer;
        protected int mPort;
        protected ClientConnection mCCsConnection = null;
        protected ClientConnection mCounterConnection = null;
        protected Boolean connected = false;
        protected String mUserName = "";
        protected String mPassword = "";
        /// <summary>
        /// Last balance reported by the server, set by the monkey bet and start replies, the lamp
        /// bet, start and wheel replies, and the 7PK init reply from m_credit.
        /// </summary>
        protected double mMoney = 0;
        protected String mCounterName = "";
        protected int mDeskId = -1;
        protected int mCurGameId = -1;
        #region 猴子事件

        /// <summary>
        /// Raised on S_MONKEY_INIT_REPLY with the game id, the player's money, the win multiples
        /// and the last results, in that order.
        /// </summary>
        public event Action<int, double, MonkeyWinMultiple[], MonkeyLastResult[]> MonkeyGameInitEvent;    //游戏初始化事件回调

        /// <summary>
        /// Raised on S_MONKEY_BET_REPLY with the bet index, the total bet money and the remaining
        /// money.
        /// </summary>
        public event Action<int, int, double> MonkeyGameBetEvent;

        /// <summary>
        /// Raised on S_MONEY_START_REPLY with every field of that reply bundled into one
        /// MonkeyData.
        /// </summary>
        public event Action<MonkeyData> MonkeyGameEndEvent;     //游戏开始
        #endregion

        #region 绿毛龟事件
        /// <summary>
        /// Each lamp event matches one S_LAMP_* reply in processLampGame, and only
        /// LampGameStatesRefreshEvent is filtered by mPcId.
        /// </summary>
        public event Action<LampInitData> LampGameInitEvent;
        public event Action<BetResult> LampGameBetEvent;
        public event Action<LampGameResult> LampGameEndEvent;
        public event Action<WheelResult> LampWheelEvent;
        public event Action<LAMP_BALL_TYPE, int> LampEnterColorBallEvnet;
        public event Action<int[], int, int> LampHitColorLightEvent;
        public event Action<float[]> LampGameStatesRefreshEvent;
        public event Action<int, float> LampChangeGameStateEvent;

        #endregion

        #region 7PK事件

        /// <summary>
        /// Raised for S_7PK_INIT_REPLY, while the next three follow the S_7PK_GET_BETS_REPLY,
        /// S_7PK_UPDATE_CREDIT and S_7PK_UPDATE_BiG_BOUNS replies.
        /// </summary>
        public event Action<Game7PKdataResultData> Game7PKResutlEvent;
        public event Action<Game7PKSettingData> Game7PKSettingEvent;
        public event Action<Game7PKUpdateBankCreditData> Game7PKUpdateBankCreditEvent;
        public event Action<Game7pkUpdateBigBounsData> Game7pkUpdateBigBounsEvent;

        #endregion

        /// <summary>
        /// Shared read stream for all three process methods; they read and rewind it in place, so
        /// each call works on whatever packet it holds at that moment.
        /// </summary>
        protected SerializeInputStream helper = new SerializeInputStream();
        /// <summary>
        /// Player id that monkey replies and the lamp bet-state reply must carry to be handled; it
        /// starts at -1.
        /// </summary>
        protected int mPcId = -1;
        protected System.Collections.Generic.Dictionary<int, SDeskData[]> mGameDesks = new System.Collections.Generic.Dictionary<int, SDeskData[]>();
        #region 猴子游戏事件

        /// <summary>
        /// Handles a monkey reply: every case returns early, raising nothing, when the packet's
        /// mPcId differs from this client's mPcId, and unknown codes reach default and are ignored.
        /// </summary>
        protected void processMonkeyGame()
        {
            // Skips the first two 32-bit values; the third is the server code, so a packet must
            // start with at least three of them.
            helper.readInt32();
            helper.readInt32();
            int len = helper.readInt32();
            // Rewinds so readFrom parses the packet from its first byte, header included.
            helper.setOffset(0);
            int cmd = len;
            switch (cmd)
            {
                case (int)SERVER_CODE.S_MONKEY_INIT_REPLY:
                    GameMonkeyInitReplyPacket monkeyRply = new GameMonkeyInitReplyPacket();
                    monkeyRply.readFrom(helper);
                    if (mPcId != monkeyRply.mPcId) return;
                    MonkeyGameInitEvent(monkeyRply.mGameId, monkeyRply.mOwnMoeny, monkeyRply.mWinMultiples, monkeyRply.mLastResults);
                    break;
                case (int)SERVER_CODE.S_MONKEY_BET_REPLY:
                    GameMonkeyBetReplyPacket monkeyBetRply = new GameMonkeyBetReplyPacket();
                    monkeyBetRply.readFrom(helper);
                    if (mPcId != monkeyBetRply.mPcId) return;
                    // The event fires before mMoney is updated, so mMoney still holds the old
                    // balance while handlers run.
                    MonkeyGameBetEvent(monkeyBetRply.mBetIndex, monkeyBetRply.mTotalBetMoney, monkeyBetRply.mReaminMoney);
                    mMoney = monkeyBetRply.mReaminMoney;
                    break;
                case (int)SERVER_CODE.S_MONEY_START_REPLY:
                    GameMonekyStartReplyPacket eyStartReplyPacket = new GameMonekyStartReplyPacket();
                    eyStartReplyPacket.readFrom(helper);
                    if (mPcId != eyStartReplyPacket.mPcId) return;
                    mMoney = eyStartReplyPacket.mReaminMoney;            //当前余额
                    // Here mMoney is set first, so handlers already see the new balance.
                    MonkeyGameEndEvent(new MonkeyData(eyStartReplyPacket.mMonekyQueue, eyStartReplyPacket.mWinner
                      , eyStartReplyPacket.mBetWin, eyStartReplyPacket.mJpType, eyStartReplyPacket.mJpWin, eyStartReplyPacket.mZhHeXian, eyStartReplyPacket.mZhHeXianWin
                     , eyStartReplyPacket.mTotalWin, eyStartReplyPacket.mReaminMoney, eyStartReplyPacket.mJpHiter, eyStartReplyPacket.mJpMultiple));
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 绿毛龟游戏事件

        /// <summary>
        /// Reads the header exactly as processMonkeyGame does; only S_LAMP_GET_BETSTATE_REPLY
        /// checks mPcId, and the other lamp replies raise their events without a player check.
        /// </summary>
        protected void processLampGame()
        {
            helper.readInt32();
            helper.readInt32();
            int len = helper.readInt32();
            helper.setOffset(0);
            int cmd = len;
            switch (cmd)
            {
                case (int)SERVER_CODE.S_LAMP_INIT_REPLY:
                    {
                        GameLampInitReplyPacket initReply = new GameLampInitReplyPacket();
                        initReply.readFrom(helper);
                        LampGameInitEvent(new LampInitData(initReply.mLampItems, initReply.mLampLineItems, initReply.mJpMiniMoney, initReply.mJpMinorMoney, initReply.mJpMajor, initReply.mJpGrand, initReply.mTanksEnerge, initReply.mGameState));
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_BET_REPLY:
                    {
                        GameLampBetReplyPacket betReply = new GameLampBetReplyPacket();
                        betReply.readFrom(helper);
                        // The bet, start and wheel replies store the remaining money before
                        // raising their event, so handlers see the new balance.
                        mMoney = betReply.mRemainMoney;
                        LampGameBetEvent(new BetResult(betReply.mLineIndex, betReply.mTotalBetMoney, betReply.mRemainMoney, betReply.mJpMiniMoney, betReply.mJpMinorMoney, betReply.mJpMajor, betReply.mJpGrand, betReply.mTanksEnerge));
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_START_REPLY:
                    {
                        GameLampStartReplyPacket startReply = new GameLampStartReplyPacket();
                        startReply.readFrom(helper);
                        mMoney = startReply.mRemainMoney;
                        LampGameEndEvent(new LampGameResult(startReply.mHitLineValues, startReply.mLampItems, startReply.mWinMoney, startReply.mHitLineIndex, startReply.mJpWinMoney, startReply.mJpType, startReply.mRemainMoney, startReply.mJpMiniMoney, startReply.mJpMinorMoney, startReply.mJpMajor, startReply.mJpGrand, startReply.mTanksEnerge, startReply.mTankSpin));
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_START_WHEEL_REPLY:
                    {
                        GameLampStartWheelReplyPacket wheelReply = new GameLampStartWheelReplyPacket();
                        wheelReply.readFrom(helper);
                        mMoney = wheelReply.mRemainMoney;
                        LampWheelEvent(new WheelResult(wheelReply.mHitLineValues, wheelReply.mLampItems, wheelReply.mWinMoney, wheelReply.mHitLineIndex, wheelReply.mHitMultiple, wheelReply.mMultipleWinMoney, wheelReply.mRemainMoney, wheelReply.mRemainCount));
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_SELECT_COLOR_BALLS_REPLY:
                    {
                        GameLampSelectColorBallReplyPacket colorBallReply = new GameLampSelectColorBallReplyPacket();
                        colorBallReply.readFrom(helper);
                        // The color ball and colored lamp replies leave mMoney untouched.
                        LampEnterColorBallEvnet(colorBallReply.mColorBall, colorBallReply.mLampCount);
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_HIT_COLORLAMP_REPLY:
                    {
                        GameLampHitColorLmapReplyPacket lightReply = new GameLampHitColorLmapReplyPacket();
                        lightReply.readFrom(helper);
                        LampHitColorLightEvent(lightReply.mLinghtMoneys, lightReply.mHitIndex, lightReply.mWinMoney);
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_GET_BETSTATE_REPLY:
                    {
                        GameLampGetBetStateReply getStateReply = new GameLampGetBetStateReply();
                        getStateReply.readFrom(helper);
                        if (mPcId != getStateReply.mPcId) return;
                        LampGameStatesRefreshEvent(getStateReply.mAllBetStates);
                        break;
                    }
                case (int)SERVER_CODE.S_LAMP_CHANGE_BETSTATE_REPLY:
                    {
                        GameLampChangeBetStateReply changeStateReply = new GameLampChangeBetStateReply();
                        changeStateReply.readFrom(helper);
                       // Raised with the reply's error value and the new state value.
                       LampChangeGameStateEvent( changeStateReply.mError, changeStateReply.mStateVal);
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        #region 7PK游戏调用事件

        /// <summary>
        /// No 7PK reply is filtered by mPcId.
        /// </summary>
        protected void process7PKGame()
        {
            helper.readInt32();
            helper.readInt32();
            int len = helper.readInt32();
            helper.setOffset(0);
            int cmd = len;
            switch (cmd)
            {
                case (int)SERVER_CODE.S_7PK_INIT_REPLY:
                    {
                        Game7PKINGReplyPacket initReply = new Game7PKINGReplyPacket();
                        initReply.readFrom(helper);
                        // Only the init reply updates mMoney; S_7PK_UPDATE_CREDIT passes its
                        // credit to the event without storing it.
                        mMoney = initReply.m_credit;
                        Game7PKResutlEvent(new Game7PKdataResultData(initReply.m_houseID, initReply.m_bounsCredit, initReply.m_bounsID, initReply.m_appendWins, initReply.m_betUnitIndex, initReply.m_credit, initReply.m_nextBet,
                            initReply.m_JP, initReply.m_bets, initReply.m_wins, initReply.m_whichWin, initReply.m_whichAppendWin, initReply.m_cards,
                            initReply.m_rng, initReply.m_error, initReply.m_bankCredit, initReply.m_whichiJP, initReply.m_jpValue,
                            initReply.m_isDouble, initReply.m_isBigBouns));
                        break;
                    }
                case (int)SERVER_CODE.S_7PK_GET_BETS_REPLY:
                    {
                        Game7PKSettingReplyPacket initReply = new Game7PKSettingReplyPacket();
                        initReply.readFrom(helper);
                        Game7PKSettingEvent(new Game7PKSettingData(initReply.m_setId, initReply.m_result, initReply.m_error));
                        break;
                    }
                case (int)SERVER_CODE.S_7PK_UPDATE_CREDIT:
                    {
                        Game7PKUpdateBankCreditPacket packet = new Game7PKUpdateBankCreditPacket();
                        packet.readFrom(helper);
                        Game7PKUpdateBankCreditEvent(new Game7PKUpdateBankCreditData(packet.m_bankCredit, packet.m_credit));
                        break;
                    }
                case (int)SERVER_CODE.S_7PK_UPDATE_BiG_BOUNS:
                    {
                        // Parsed by Game7pkUpdateBigBouns, while the event receives a separate
                        // Game7pkUpdateBigBounsData holding only the bonus credit and id.
                        Game7pkUpdateBigBouns packet = new Game7pkUpdateBigBouns();
                        packet.readFrom(helper);
                        Game7pkUpdateBigBounsEvent(new Game7pkUpdateBigBounsData(packet.m_bounsCredit,packet.m_bounsID));
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion
    }
}
