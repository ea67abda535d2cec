/*
 * Runs the client side of a two-server game protocol as a single shared instance. init() builds
 * the instance, which connects to a central server; login() without a counter connection sends
 * only the user name there, and the 16391 reply gives the counter server's address, to which a
 * second connection is opened and a keep-alive thread started. handelPeerConnectd then sends the
 * full login on that counter connection and drops the central one. Every incoming packet arrives
 * in process(), which reads its type and either raises an event or updates cached state (user,
 * money, desks per game). The public request methods mostly need a connected counter connection;
 * when it is missing they raise the matching event with code 16 instead of sending.
 */
using System;
using System.Linq;
using System.Security;
using System.Net;
using System.Threading;
using global;

namespace client
{
    public class ClientHandle : GameEventManage, HandleProcess
    {
        /// <summary>
        /// Request counter for RefreshAllPlayerPacket; it is pre-incremented, so the first request
        /// carries 2.
        /// </summary>
        private static long sRequestId = 1;
        /// <summary>
        /// The one instance, set by init() and returned by Instance; it stays null until init() has
        /// run.
        /// </summary>
        private static ClientHandle ins = null;

        /// <summary>
        /// Created in onProcessQueryCounter once the counter server is known; close() only stops it
        /// when it is non-null.
        /// </summary>
        private Thread mKeepAliveThread;
        /// <summary>
        /// Guards the shared 'time' value between the keep-alive thread, which stamps it on send,
        /// and process(), which turns it into a reply delay on 4124.
        /// </summary>
        private object mLock;
        /// <summary>
        /// Holds seconds since oldTime when a keep-alive is sent, then the elapsed seconds once the
        /// 4124 reply arrives; a value over 60 makes the keep-alive loop close the socket.
        /// </summary>
        private double time;
        /// <summary>
        /// Fixed reference point for turning DateTime.Now into a seconds count; only differences
        /// between two readings are used.
        /// </summary>
        private DateTime oldTime = new DateTime(1970, 1, 1);
        /// <summary>
        /// Cleared by close() so the keep-alive loop ends on its next check.
        /// </summary>
        private bool mRuning = true;
        /// <summary>
        /// Starts at zero with a limit of two: the keep-alive thread waits on it, and a 4124 reply
        /// or close() releases it to wake the thread before the 60 s timeout.
        /// </summary>
        private Semaphore mMutex = new Semaphore(0, 2);

        public event Action<string, int, int, double> LoginEvent;
        public event Action<int> ChangePasswordEvent;
        public event Action<string> NewBrocastMessageEvent;
        public event Action<int> ForceExitGameEvent;
        public event Action<int, int, packet.SDeskData[]> RefreshAllGameDesksEvent;
        public event Action<int, int, int, string[]> RefreshSingleGameDeskEvent;
        public event Action<int, int, int> ChoseGameDeskToEnterEvent;
        public event Action<packet.SData[]> RefreshAllPlayersEvent;
        public event Action<int> TransferCreaditEvent;
        public event Action<packet.Game7PKRecord[]> RefreshGame7PKRecordEvent;

        /// <summary>
        /// Resolves the host, stores host and port, and starts connecting at once, so the central
        /// connection exists before any method can be called.
        /// </summary>
        private ClientHandle(string server, int port)
        {
            this.mLock = new object();
            this.mServer = explainDns(server);
            this.mPort = port;
            this.mCCsConnection = new ClientConnection(this,this.mServer, this.mPort);
            this.mCCsConnection.connect();
        }

        ~ClientHandle()
        { 
        }

        /// <summary>
        /// A GAME_SERVER value such as "host:9000" is split on ':' into host and port; with no
        /// value the built-in address and port 10011 are used.
        /// </summary>
        public static void init()
        {
            // GAME_SERVER (host:port) names the central server when set.
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            ins = string.IsNullOrEmpty(server) ? new ClientHandle("203.0.113.10", 10011)
                : new ClientHandle(server.Split(':')[0], int.Parse(server.Split(':')[1]));
        }


        public static ClientHandle Instance
        {
            get { return ins; }
        }

        private String explainDns(String server)
        {
            if (server.IndexOf("www.", 0) == 0)
            {
                IPHostEntry entry = Dns.GetHostEntry(server);

                IPAddress[] ipaddr = entry.AddressList;
                return ipaddr[0].ToString();
            }
            else
            {
                return server;
            }
        }

        /// <summary>
        /// The same 255 is sent as the version in each PcoperateUserLoginPacket this class builds.
        /// </summary>
        public int GetClientVersion()
        {
            return 255;
        }

        /// <summary>
        /// Order matters: mRuning is cleared first so that the keep-alive thread, woken by the two
        /// semaphore releases, leaves its loop; the central connection is dropped only if still
        /// connected.
        /// </summary>
        public void close()
        {
            try
            {
                this.mRuning = false;
                if (this.mCCsConnection.isConnected())
                {
                    this.mCCsConnection.disconnect();
                }

                if (mKeepAliveThread != null)
                {
                    this.mMutex.Release();
                    this.mMutex.Release();
                    mKeepAliveThread.Abort();
                    mCounterConnection.disconnect();
                }
                if (mCounterConnection != null)
                {
                    mCounterConnection.disconnect();
                }
            }
            catch (ThreadAbortException e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Handles 16391, the central server's reply to NetWorkUserLoginPacket. On err 0 the
        /// counter address replaces mServer/mPort, the counter connection is opened and the
        /// keep-alive thread starts; the rest of the login happens in handelPeerConnectd. On an
        /// error LoginEvent gets pcId -1 and money 0.
        /// </summary>
        private void onProcessQueryCounter()
        {
            packet.NetWorkUserLoginReplyPacket lcLoginReplyPacket = new packet.NetWorkUserLoginReplyPacket();

            lcLoginReplyPacket.readFrom(helper);

            if (lcLoginReplyPacket.err == 0)
            {
                this.mServer = lcLoginReplyPacket.counter_server;
                this.mPort = lcLoginReplyPacket.port;
                this.mCounterConnection = new ClientConnection(this, lcLoginReplyPacket.counter_server, lcLoginReplyPacket.port);

                this.mCounterConnection.connect();
                this.mKeepAliveThread = new Thread(keepThreadFun);
                this.mKeepAliveThread.Start();
            }
            else {

                this.LoginEvent(this.mUserName, -1, lcLoginReplyPacket.err, 0);
            }
        }

        /// <summary>
        /// Sub-dispatch for type 4099: the first two ints are skipped and the third is the
        /// operation code, then the offset goes back to 0 because each packet's readFrom parses the
        /// whole buffer from the start.
        /// </summary>
        private void onProcessOperate()
        {
            helper.readInt32();
            helper.readInt32();
            int type = helper.readInt32();

            helper.setOffset(0);

            switch (type)
            {
                case 4103:
                    {
                        // 4103 is the counter login reply; user id, money and counter name are
                        // stored only on err_code 0, but LoginEvent is raised either way with the
                        // error code.
                        packet.PcoperateMachineLoginReplyPacket pMloginReply = new packet.PcoperateMachineLoginReplyPacket();

                        pMloginReply.readFrom(helper);

                        if (pMloginReply.err_code == 0)
                        {
                            this.mPcId = pMloginReply.pc_id;
                            this.mMoney = pMloginReply.money;
                            this.mCounterName = pMloginReply.counter_name;
                        }

                        this.LoginEvent(mUserName, mPcId, pMloginReply.err_code, pMloginReply.money);
                    }
                    break;
                case 4109:
                    {
                        // 4109 is only acted on when its pcId is this client's, so replies meant
                        // for others are ignored.
                        packet.PcoperateChangePasswordReplyPacket changeReply = new packet.PcoperateChangePasswordReplyPacket();
                        changeReply.readFrom(helper);

                        if (changeReply.pcId == this.mPcId)
                        {
                            this.ChangePasswordEvent(changeReply.err);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same header layout as onProcessOperate: the third int picks the game hall operation,
        /// then the reader is rewound to 0 for readFrom.
        /// </summary>
        private void onPorcessGameHall()
        {
            helper.readInt32();
            helper.readInt32();
            int type = helper.readInt32();

            helper.setOffset(0);
            switch (type)
            {
                case 32770:
                    {
                        // 32770 replaces the cached desk list for that game, makes it the current
                        // game, and raises RefreshAllGameDesksEvent with code 0.
                        packet.UpdateGameHallDesksReplyPacket updateGameHallDesksReplyPacket = new packet.UpdateGameHallDesksReplyPacket();

                        updateGameHallDesksReplyPacket.readFrom(helper);

                        this.mGameDesks[updateGameHallDesksReplyPacket.gameId] = updateGameHallDesksReplyPacket.dataList;
                        mCurGameId = updateGameHallDesksReplyPacket.gameId;
                        this.RefreshAllGameDesksEvent(0, updateGameHallDesksReplyPacket.gameId, updateGameHallDesksReplyPacket.dataList);
                    }
                    break;
                case 32776:
                    {
                        // 32776 reports one desk; the player text is split on ',' for the event.
                        // Desk ids are 1-based, so desk 3 is element 2 of the cached list, which
                        // needs a prior 32770 for that game.
                        packet.UpdateDeskIdPacket deskIdPacket = new packet.UpdateDeskIdPacket();

                        deskIdPacket.readFrom(helper);

                        this.RefreshSingleGameDeskEvent?.Invoke(deskIdPacket.gameId, deskIdPacket.deskId, deskIdPacket.occupy, deskIdPacket.player.Split(','));

                        packet.SDeskData deskData = this.mGameDesks[deskIdPacket.gameId].ElementAt(deskIdPacket.deskId - 1);
                        deskData.occupy = deskIdPacket.occupy;
                        deskData.userName = deskIdPacket.player;
                    }
                    break;
                case 32774:
                    {
                        // 32774 answers this client's desk choice: desk and game ids are recorded,
                        // which getCurrentDesk later uses, before the event is raised.
                        packet.ChooseDesKIdAndStartGameReplyPacket chooseGameReply = new packet.ChooseDesKIdAndStartGameReplyPacket();

                        chooseGameReply.readFrom(helper);

                        if (chooseGameReply.pcId == this.mPcId)
                        {
                            mDeskId = chooseGameReply.deskId;
                            mCurGameId = chooseGameReply.gameId;
                            this.ChoseGameDeskToEnterEvent(chooseGameReply.gameId, chooseGameReply.deskId, chooseGameReply.error);
                        }
                    }
                    break;
                case 32778:
                    {
                        // 32778 raises the same event as 32774 but does not change mDeskId or
                        // mCurGameId.
                        packet.StartGameImmdiately chooseGameReply = new packet.StartGameImmdiately();

                        chooseGameReply.readFrom(helper);

                        if (chooseGameReply.pcId == this.mPcId)
                        {
                            this.ChoseGameDeskToEnterEvent(chooseGameReply.gameId, chooseGameReply.deskId, chooseGameReply.error);
                        }
                    }
                    break;
                case 32772:
                    {
                        packet.GetGameRecordReplyPacket recordPacket = new packet.GetGameRecordReplyPacket();
                        recordPacket.readFrom(helper);

                        this.RefreshGame7PKRecordEvent(recordPacket.mRecords);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Entry point for every received buffer. The packet type is the int at byte offset 4; the
        /// reader is rewound to 0 so handlers and readFrom see the full packet.
        /// </summary>
        public void process(byte[] buf, int length)
        {
            helper.reset(buf, 0, length);
            helper.setOffset(4);
            int type = helper.readInt32();
            helper.setOffset(0);

            switch (type)
            {
                // 4124 is the keep-alive reply. The stored send time is subtracted from the
                // current seconds, e.g. sent at 1000.0 and answered at 1000.4 gives time 0.4; the
                // semaphore release then wakes the keep-alive thread early.
                case 4124:
                    {
                       lock (this.mLock) {
                                
                                TimeSpan span = DateTime.Now.Subtract(oldTime);
                                this.time = span.TotalSeconds - time;    
                                Monitor.Pulse(this.mLock);
                            }
                            this.mMutex.Release();
                    }
                    break;

                case 16391:
                     {
                        onProcessQueryCounter();
                    }
                    break;
                case 4099:
                    {
                        onProcessOperate();
                    }
                    break;
                case 4123:
                    {

                        packet.CounterBrocastMsgPacket brocastMsgPacket = new packet.CounterBrocastMsgPacket();

                        brocastMsgPacket.readFrom(helper);

                        this.NewBrocastMessageEvent(brocastMsgPacket.brocastMsg);

                    }

                    break;
                case 4117:
                    {
                        // 4117, 8202 and 8210 are passed to the per-game handlers with the reader
                        // already reset to offset 0.
                        process7PKGame();
                    }
                    break;
                    case 8202:
                    {
                        processMonkeyGame();
                    }
                    break;
                case 8210:
                    {
                        processLampGame();
                    }
                    break;
                case 32768:
                    {
                        // 32768 covers all game hall operations; onPorcessGameHall reads the
                        // sub-type.
                        onPorcessGameHall();
                    }
                    break;
                case 4125:
                    {
                        // 4125 only raises ForceExitGameEvent when the pcId matches this client.
                        packet.PcoperateForceEscPlayerPacket forceEscPacket = new packet.PcoperateForceEscPlayerPacket();

                        forceEscPacket.readFrom(helper);
                        if (forceEscPacket.pcId == this.mPcId)
                        {
                            ForceExitGameEvent(forceEscPacket.err);
                        }
                    }
                    break;
                case 4116:
                    {
                        // 4116 updates the cached money for this client without raising any event;
                        // getPlayerMoney reads the new value.
                        packet.PcUserMoneyUpdatePacket moneyUpdatePacket = new packet.PcUserMoneyUpdatePacket();
                        moneyUpdatePacket.readFrom(helper);
                        if (mPcId == moneyUpdatePacket.mPcId)
                        {
                            mMoney = moneyUpdatePacket.mCreadit;
                        }
                    }
                    break;
                case 32781:
                    {
                        // 32781 is not filtered by pcId; every received player list is raised.
                        packet.RefreshAllPlayerReplyPacket lobbyPlayerReply = new packet.RefreshAllPlayerReplyPacket();

                        lobbyPlayerReply.readFrom(helper);

                        this.RefreshAllPlayersEvent(lobbyPlayerReply.mPlayers);
                    }
                    break;
                case 32785://转分广播
                    {
                        // Only this client's transfer result is raised; getPlayerMoney changes
                        // only when a 4116 packet follows.
                        packet.TransferPlayerCreaditReplyPacket transReply = new packet.TransferPlayerCreaditReplyPacket();

                        transReply.readFrom(helper);

                        if (mPcId == transReply.mPcId)
                        {
                            TransferCreaditEvent(transReply.mErrorCode);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the flag read by Connected is cleared; no reconnect is started here.
        /// </summary>
        public void handlePeerDisconnected()
        {
            this.connected = false;
            Console.WriteLine("handlePeerDisconnected!");

        }

        /// <summary>
        /// Runs for both connections; once mCounterConnection exists it sends the counter login
        /// with the name and password kept by login() and closes the central connection, which is
        /// no longer needed.
        /// </summary>
        public void handelPeerConnectd()
        {
            this.connected = true;
            Console.WriteLine("handelPeerConnectd!");
            if (mCounterConnection != null)//先登录推币机
            {
                this.mCounterConnection.sendTcpPacket(new packet.PcoperateUserLoginPacket(mUserName, mPassword, "111", 255));
                Console.WriteLine("login counter handelPeerConnectd!");
                this.mCCsConnection.disconnect();
                
            }

        }
        public bool Connected
        {
            get { return this.connected; }
        }
        /// <summary>
        /// Keep-alive loop for the counter connection. It first waits up to 60 s or until released,
        /// then each pass either reconnects a dropped socket or sends a keep-alive and checks the
        /// delay recorded by the reply.
        /// </summary>
        private void keepThreadFun(object client)
        {
            int waitTime = 60000;
            packet.KeepAlivePacket keepAlivePacket = new packet.KeepAlivePacket();
            mMutex.WaitOne(waitTime);
            while (mRuning)
            {
                if (!this.mCounterConnection.isConnected())
                {
                    this.mCounterConnection.connect();

                    // Waits up to 60 s before the next pass, so a server that is still down is
                    // tried again once a minute.
                    this.mMutex.WaitOne(waitTime);
                }
                else
                {
                    if (!this.mRuning)
                    {
                        return;
                    }

                    // The send time is stored under the lock so process() cannot read it
                    // half-updated while handling 4124.
                    lock (this.mLock)
                    {
                DateTime now = DateTime.Now;
                TimeSpan span = now.Subtract(oldTime);
                this.time = span.TotalSeconds;
                        this.mCounterConnection.sendTcpPacket(keepAlivePacket);
                        Monitor.Pulse(this.mLock);
                    }
                    // Woken by the 4124 reply or after 60 s; with no reply, time still holds the
                    // large send-time seconds value, so the check below exceeds 60 and the socket
                    // is closed.
                    this.mMutex.WaitOne(waitTime);
                    lock (this.mLock)
                    {
                        if (time > 60)//计时超时，网络异常，断开连接
                        {
                            this.mCounterConnection.closeSocket();
                            Monitor.Pulse(this.mLock);
                            // continue skips the final wait, so the next pass sees the closed
                            // socket and reconnects at once.
                            continue;
                        }
                        Monitor.Pulse(this.mLock);
                    }
                    // Gap between keep-alives: up to 60 s unless close() or a reply releases the
                    // semaphore first.
                    this.mMutex.WaitOne(waitTime);
                }


            }
        }

        /// <summary>
        /// Credentials are saved first because handelPeerConnectd resends them on the counter
        /// connection. Before a counter connection exists only the user name goes to the central
        /// server, starting the 16391 path.
        /// </summary>
        public void login(string userName, string password)
        {
            this.mUserName = userName;
            this.mPassword = password;
            if (this.mCounterConnection != null)
            {
                this.mCounterConnection.sendTcpPacket(new packet.PcoperateUserLoginPacket(userName, password, "111", 255));
            }
            else
            {
                this.mCCsConnection.sendTcpPacket(new packet.NetWorkUserLoginPacket(userName));
            }
        }

        /// <summary>
        /// Code 16 is raised locally when the counter connection is missing or down; the same value
        /// is used by the other request methods below.
        /// </summary>
        public void changePassword(string oldPaswd, string newPaswd)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.PcoperateChangePasswordPacket(this.mPcId, oldPaswd, newPaswd));
            }
            else
            {
                this.ChangePasswordEvent(16);
            }
        }

        /// <summary>
        /// On failure the desk list passed to the event is null, so handlers have to check the code
        /// before using it.
        /// </summary>
        public void refreshAllGameLobbyDesks(int gameId)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.UpdateGameHallDesksPacket(gameId, this.mPcId));
            }
            else
            {
                this.RefreshAllGameDesksEvent(16, gameId, null);
            }
        }

        public void choseGameDeskToEnter(int gameId, int deskId)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.ChooseDesKIdAndStartGamePacket(this.mPcId, gameId, deskId));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent(gameId, deskId, 16);
            }
        }
        /// <summary>
        /// Only the lamp and monkey games send an init packet; 7PK, 5PK and other ids send nothing.
        /// </summary>
        public void initGame(int gameId)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                switch ((packet.GAME_TYPE)gameId)
                {
                    case packet.GAME_TYPE.E_25LINE_LAMP_GAME:
                        this.mCounterConnection.sendTcpPacket(new packet.GameLampInitPacket(this.mPcId));
                        break;
                    case packet.GAME_TYPE.E_7PK_GAME:
                    case packet.GAME_TYPE.E_5PK_GAME:
                        break;
                        
                    case packet.GAME_TYPE.E_MONKEY_GAME:
                            this.mCounterConnection.sendTcpPacket(new packet.GameMonkeyInitPacket(this.mPcId, gameId));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.ChoseGameDeskToEnterEvent(gameId, -1, 16);
            }
        }
        /// <summary>
        /// For 7PK only betIndex is sent and money is not used; 5PK and unknown ids send nothing.
        /// </summary>
        public void betMoney(int gameId, int betIndex, int money)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                switch ((packet.GAME_TYPE)gameId)
                {
                    case packet.GAME_TYPE.E_25LINE_LAMP_GAME:
                          this.mCounterConnection.sendTcpPacket(new packet.GameLampBetPacket(this.mPcId, betIndex, money));
                        break;
                    case packet.GAME_TYPE.E_5PK_GAME:
                        break;
                    case packet.GAME_TYPE.E_7PK_GAME:
                            this.mCounterConnection.sendTcpPacket(new packet.Game7PKINGPacket(this.mPcId, betIndex));
                        break;
                    case packet.GAME_TYPE.E_MONKEY_GAME:
                            this.mCounterConnection.sendTcpPacket(new packet.GameMonkeyBetPacket(this.mPcId, betIndex, money));
                        break;
                   default:
                        break;
                }
            }
            else
            {
                this.ChoseGameDeskToEnterEvent(gameId, -1, 16);
            }
        }

        /// <summary>
        /// The lamp and monkey games send their start packets here; 7PK and 5PK send nothing.
        /// </summary>
        public void endGame(int gameId)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                switch ((packet.GAME_TYPE)gameId)
                {
                    case packet.GAME_TYPE.E_25LINE_LAMP_GAME:
                        this.mCounterConnection.sendTcpPacket(new packet.GameLampStartPacket(this.mPcId));
                        break;
                    case packet.GAME_TYPE.E_7PK_GAME:
                    case packet.GAME_TYPE.E_5PK_GAME:
                        break;
                    case packet.GAME_TYPE.E_MONKEY_GAME:
                            this.mCounterConnection.sendTcpPacket(new packet.GameMonekyStartPacket(this.mPcId));
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.ChoseGameDeskToEnterEvent(gameId, -1, 16);
            }
        }

        /// <summary>
        /// Sends without checking the connection, so it expects login to have created the counter
        /// connection.
        /// </summary>
        public void game7pkSetting(int setId, int val)
        {
            this.mCounterConnection.sendTcpPacket(new packet.Game7PKSettingPacket(this.mPcId, setId, val));
        }
        /// <summary>
        /// This and the following lamp calls report failure through ChoseGameDeskToEnterEvent with
        /// the lamp game id, desk -1 and code 16.
        /// </summary>
        public void lampStartWheel()
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.GameLampStartWheelPacket(this.mPcId));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent((int)packet.GAME_TYPE.E_25LINE_LAMP_GAME, -1, 16);
            }
        }

        public void selectColorBall(packet.LAMP_BALL_TYPE ballType)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.GameLampSelectColorBallPacket(this.mPcId, ballType));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent((int)packet.GAME_TYPE.E_25LINE_LAMP_GAME, -1, 16);
            }
        }

        public void hitColorLightLamp(int hitIndex)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.GameLampHitColorLmapPacket(this.mPcId, hitIndex));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent((int)packet.GAME_TYPE.E_25LINE_LAMP_GAME, -1, 16);
            }
        }

        public void getAllLampGameState()
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.GameLampGetBetState(this.mPcId));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent((int)packet.GAME_TYPE.E_25LINE_LAMP_GAME, -1, 16);
            }
        }

        public void chnageLampGameState(float gamestate)
        {
            if (this.mCounterConnection != null && this.mCounterConnection.isConnected())
            {
                this.mCounterConnection.sendTcpPacket(new packet.GameLampChangeBetState(this.mPcId, gamestate));
            }
            else
            {
                this.ChoseGameDeskToEnterEvent((int)packet.GAME_TYPE.E_25LINE_LAMP_GAME, -1, 16);
            }
        }


        /// <summary>
        /// Returns what the last 32770 reply stored for that game.
        /// </summary>
        public packet.SDeskData[] getAllDesks(int gameId)
        {
            return this.mGameDesks[gameId];
        }

        public string getPlayerName()
        {
            return this.mUserName;
        }

        /// <summary>
        /// Set by the 4103 login reply and updated by 4116 money packets.
        /// </summary>
        public double getPlayerMoney()
        {
            return this.mMoney;
        }


        /// <summary>
        /// Uses the game and 1-based desk id saved by the 32774 reply, so desk 1 is element 0.
        /// </summary>
        public packet.SDeskData getCurrentDesk()
        {
            return this.mGameDesks[this.mCurGameId].ElementAt(this.mDeskId - 1);
        }

        public int GetCurrentDeskId()
        {
            return this.mDeskId;
        }

        public int GetCurrentGameId()
        {
            return this.mCurGameId;
        }

        /// <summary>
        /// Returns without reporting when not connected. The desk refresh is sent right after the
        /// exit so that the 32770 reply updates the hall view.
        /// </summary>
        public void exitGame(int gameId)
        {
            if (this.mCounterConnection == null || !this.mCounterConnection.isConnected())
            {
                return;
            }
            this.mCounterConnection.sendTcpPacket(new packet.GameExitPacket(this.mPcId, gameId));
            this.mCounterConnection.sendTcpPacket(new packet.UpdateGameHallDesksPacket(gameId, mPcId));

        }

        /// <summary>
        /// The pre-increment means each request carries a new id.
        /// </summary>
        public void refreshAllPlayers()
        {
            if (this.mCounterConnection == null || !this.mCounterConnection.isConnected())
            {
                return;
            }
            this.mCounterConnection.sendTcpPacket(new packet.RefreshAllPlayerPacket(this.mPcId,++sRequestId));
        }
        
        /// <summary>
        /// Zero or negative amounts and a missing connection return silently without any event; the
        /// result comes later as a 32785 packet.
        /// </summary>
        public void transferCreaditToPlayer(int toPcId, int money)
        {
            if (money <= 0)
            {
                return;
            }
            if (this.mCounterConnection == null || !this.mCounterConnection.isConnected())
            {
                return;
            }
            this.mCounterConnection.sendTcpPacket(new packet.TransferPlayerCreaditPacket(this.mPcId, toPcId, money));
        }


            /// <summary>
            /// Records arrive as a 32772 game hall reply and are raised through
            /// RefreshGame7PKRecordEvent.
            /// </summary>
            public void GetGameRecord(int gameId,int deskId)
        {
            if (this.mCounterConnection == null || !this.mCounterConnection.isConnected())
            {
                return;
            }
            this.mCounterConnection.sendTcpPacket(new packet.GetGameRecordPacket(this.mPcId,gameId,deskId));
        }

    }
}
