// Stand-in for the game's server: one listener on 127.0.0.1 serving both roles the client connects
// to, the central server and the venue server. It reads each request with the packet's own
// readFrom and answers with the reply packet's own writeTo, computing every answer from the request
// and its in-memory state, and draws at random where a real server would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using global;
using packet;

namespace GameServer
{
    public class Session
    {
        public Socket Socket;
        public Player Player;
        public HashSet<int> Halls = new HashSet<int>();

        public void Send(Serializable packet)
        {
            ByteBuffer buf = TcpPackage.getPacket(packet);
            try { lock (this) Socket.Send(buf.array(), buf.position(), buf.remaining(), SocketFlags.None); }
            catch (Exception) { }
        }
    }

    public class Player
    {
        public int PcId;
        public string Name, Password;
        public double Money;
        public Session Session;
        public int GameId, DeskId;
        // monkey race
        public int[] Stakes = new int[18];
        public MonkeyWinMultiple[] Multiples;
        public List<MonkeyLastResult> History = new List<MonkeyLastResult>();
        // 7PK
        public int Step, HouseId, BetUnit = 2, Bank, WhichWin = -1, Jp;
        public int[] Bets = new int[4], Cards = new int[9];
        // lamp game
        public int[] LampStakes = new int[25];
        public GameLampTableItem[] LampItems;
        public float LampState;
    }

    public class Server
    {
        public static readonly int[] PayTable = { 500, 200, 120, 50, 7, 5, 3, 2, 1, 1 };
        public static readonly int[] JpPercent = { 0, 1000, 500, 200, 240, 120, 100, 50, 7, 5, 3, 2, 1, 1 };
        public static readonly int[] UnitCredits = { 10, 20, 50, 100, 200, 300 };
        // The record panel's hand ids, by the 7PK win order.
        private static readonly int[] RecordIds = { 2, 3, 5, 7, 8, 9, 10, 11, 12, 13 };
        private static readonly int[] LanternMultiples = { 3, 4, 5, 8, 10, 20 };

        private readonly object mLock = new object();
        private readonly System.Random rng = new System.Random();
        private readonly List<Player> players = new List<Player>();
        private readonly Dictionary<int, List<Game7PKRecord>> records = new Dictionary<int, List<Game7PKRecord>>();
        private int bonusCredit = 100, bonusId;
        private readonly List<Session> sessions = new List<Session>();
        private TcpListener listener;
        public int Port;

        public Server(string playersFile, int port)
        {
            foreach (string line in File.ReadAllLines(playersFile))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 3 || f[0].StartsWith("#")) continue;
                players.Add(new Player { PcId = players.Count + 1, Name = f[0], Password = f[1], Money = double.Parse(f[2]) });
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bonusId = rng.Next(13);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 10011;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "players.txt");
            Server server = new Server(file, port);
            Console.WriteLine("game server on 127.0.0.1:" + server.Port);
            server.Run();
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>Stops listening and drops every connection.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (sessions) foreach (Session s in sessions) s.Socket.Close();
        }

        public void Run()
        {
            while (true)
            {
                Socket socket;
                try { socket = listener.AcceptSocket(); }
                catch (Exception) { return; }
                Session s = new Session { Socket = socket };
                lock (sessions) sessions.Add(s);
                new Thread(() => Serve(s)) { IsBackground = true }.Start();
            }
        }

        private static bool ReadFully(Socket socket, byte[] buf, int offset, int size)
        {
            while (size > 0)
            {
                int n = socket.Receive(buf, offset, size, SocketFlags.None);
                if (n <= 0) return false;
                offset += n;
                size -= n;
            }
            return true;
        }

        private void Serve(Session s)
        {
            byte[] buf = new byte[1024 * 100];
            try
            {
                while (ReadFully(s.Socket, buf, 0, 4))
                {
                    int len = BitConverter.ToInt32(buf, 0);
                    if (len < 4 || len > buf.Length - 4 || !ReadFully(s.Socket, buf, 4, len)) break;
                    lock (mLock) Handle(s, new SerializeInputStream(buf, 0, len + 4), BitConverter.ToInt32(buf, 4), len >= 8 ? BitConverter.ToInt32(buf, 8) : 0);
                }
            }
            catch (Exception e) { Console.WriteLine("session ended: " + e.Message); }
            lock (mLock) if (s.Player != null && s.Player.Session == s) s.Player.Session = null;
            s.Socket.Close();
        }

        private T Read<T>(SerializeInputStream input) where T : Serializable, new()
        {
            T p = new T();
            p.readFrom(input);
            Console.WriteLine("request " + typeof(T).Name + (input.isFinish() ? "" : " (not read to its end)"));
            return p;
        }

        private Player ByPcId(int pcId) { return players.FirstOrDefault(p => p.PcId == pcId); }

        private IEnumerable<Session> Online() { return players.Where(p => p.Session != null).Select(p => p.Session); }

        private void Handle(Session s, SerializeInputStream input, int type, int sub)
        {
            Player me = s.Player;
            switch (type)
            {
                case 16390:
                    {
                        NetWorkUserLoginPacket req = Read<NetWorkUserLoginPacket>(input);
                        bool known = players.Any(p => p.Name == req.playerNmae);
                        s.Send(new NetWorkUserLoginReplyPacket("127.0.0.1", Port, known ? 0 : ErrorDict.CMD_USER_NOT_EXGIST));
                        break;
                    }
                case 4124:
                    Read<KeepAlivePacket>(input);
                    s.Send(new KeepAlivePacket());
                    break;
                case 4099:
                    if (sub == 4106) Login(s, Read<PcoperateUserLoginPacket>(input));
                    else if (sub == 4108 && me != null)
                    {
                        PcoperateChangePasswordPacket req = Read<PcoperateChangePasswordPacket>(input);
                        int err = req.oldPassword == me.Password ? 0 : ErrorDict.CMD_OLDPASSWORD_IS_INCORRECT;
                        if (err == 0) me.Password = req.newPassword;
                        s.Send(new PcoperateChangePasswordReplyPacket(me.PcId, err));
                    }
                    break;
                case 32768:
                    if (me != null) Hall(s, me, input, sub);
                    break;
                case 32780:
                    if (me != null)
                    {
                        RefreshAllPlayerPacket req = Read<RefreshAllPlayerPacket>(input);
                        SData[] others = players.Where(p => p != me).Select(p => new SData(p.PcId, p.Name)).ToArray();
                        s.Send(new RefreshAllPlayerReplyPacket(req.mRequestId, others));
                    }
                    break;
                case 32782:
                    if (me != null) Transfer(s, me, Read<TransferPlayerCreaditPacket>(input));
                    break;
                case 8202:
                    if (me != null) Monkey(s, me, input, sub);
                    break;
                case 4117:
                    if (me != null) Poker(s, me, input, sub);
                    break;
                case 8210:
                    if (me != null) Lamp(s, me, input, sub);
                    break;
                default:
                    Console.WriteLine("request of unknown type " + type + "/" + sub);
                    break;
            }
        }

        private void Login(Session s, PcoperateUserLoginPacket req)
        {
            Player p = players.FirstOrDefault(x => x.Name == req.user_name);
            if (p == null || p.Password != req.paswd)
            {
                s.Send(new PcoperateMachineLoginReplyPacket(p == null ? ErrorDict.CMD_USER_NOT_EXGIST : ErrorDict.CMD_PASSWORD_IS_INCORRECT, -1, 0, "", false));
                return;
            }
            if (p.Session != null && p.Session != s)
            {
                p.Session.Send(new PcoperateForceEscPlayerPacket(p.PcId, ErrorDict.CMD_USER_ALREADY_LOGIN));
            }
            p.Session = s;
            s.Player = p;
            bool holdsDesk = p.DeskId > 0;
            s.Send(new PcoperateMachineLoginReplyPacket(0, p.PcId, p.Money, "counter-1", holdsDesk));
            if (holdsDesk)
            {
                s.Send(new StartGameImmdiately(p.PcId, p.GameId, p.DeskId, 0));
            }
            foreach (Session other in Online().Where(o => o != s))
            {
                other.Send(new CounterBrocastMsgPacket(p.PcId, "Player " + p.Name + " has joined the tables, good luck!"));
            }
        }

        private void Hall(Session s, Player me, SerializeInputStream input, int sub)
        {
            switch (sub)
            {
                case 32769:
                    {
                        UpdateGameHallDesksPacket req = Read<UpdateGameHallDesksPacket>(input);
                        s.Halls.Add(req.gameId);
                        SDeskData[] desks = new SDeskData[300];
                        for (int i = 0; i < desks.Length; i++)
                        {
                            Player holder = Holder(req.gameId, i + 1);
                            desks[i] = new SDeskData(i + 1, holder == null ? 0 : 1, holder == null ? "" : holder.Name);
                        }
                        s.Send(new UpdateGameHallDesksReplyPacket(req.gameId, desks));
                        break;
                    }
                case 32773:
                    {
                        ChooseDesKIdAndStartGamePacket req = Read<ChooseDesKIdAndStartGamePacket>(input);
                        Player holder = Holder(req.gameId, req.deskId);
                        if (holder != null && holder != me)
                        {
                            s.Send(new ChooseDesKIdAndStartGameReplyPacket(me.PcId, req.gameId, req.deskId, ErrorDict.CMD_DESK_ID_OCCUPY));
                            break;
                        }
                        FreeDesk(me);
                        me.GameId = req.gameId;
                        me.DeskId = req.deskId;
                        s.Send(new ChooseDesKIdAndStartGameReplyPacket(me.PcId, req.gameId, req.deskId, 0));
                        DeskChanged(me, req.gameId, req.deskId, 1, me.Name);
                        break;
                    }
                case 8209:
                    Read<GameExitPacket>(input);
                    FreeDesk(me);
                    break;
                case 32771:
                    {
                        GetGameRecordPacket req = Read<GetGameRecordPacket>(input);
                        Player holder = Holder(req.mGameId, req.mDeskId);
                        List<Game7PKRecord> list;
                        records.TryGetValue(req.mDeskId, out list);
                        s.Send(new GetGameRecordReplyPacket(req.mGameId, req.mDeskId, holder == null ? "" : holder.Name, (list ?? new List<Game7PKRecord>()).ToArray()));
                        break;
                    }
            }
        }

        private Player Holder(int gameId, int deskId)
        {
            return players.FirstOrDefault(p => p.GameId == gameId && p.DeskId == deskId);
        }

        private void FreeDesk(Player me)
        {
            if (me.DeskId <= 0) return;
            int gameId = me.GameId, deskId = me.DeskId;
            me.DeskId = 0;
            DeskChanged(me, gameId, deskId, 0, "");
        }

        /// <summary>Tells the other logged-in players who have that game's desk list.</summary>
        private void DeskChanged(Player me, int gameId, int deskId, int occupy, string holder)
        {
            foreach (Session other in Online().Where(o => o.Player != me && o.Halls.Contains(gameId)))
            {
                other.Send(new UpdateDeskIdPacket(gameId, deskId, occupy, holder));
            }
        }

        private void Transfer(Session s, Player me, TransferPlayerCreaditPacket req)
        {
            Player to = ByPcId(req.mToPcId);
            if (to == null || req.mTransferCreadit <= 0 || me.Money < req.mTransferCreadit)
            {
                s.Send(new TransferPlayerCreaditReplyPacket(me.PcId, to == null ? ErrorDict.CMD_TRANS_ACCOUNT_FAILED : ErrorDict.CMD_USER_NO_MONEY));
                return;
            }
            me.Money -= req.mTransferCreadit;
            to.Money += req.mTransferCreadit;
            s.Send(new TransferPlayerCreaditReplyPacket(me.PcId, 0));
            MoneyChanged(me);
            MoneyChanged(to);
        }

        private void MoneyChanged(Player p)
        {
            if (p.Session != null) p.Session.Send(new PcUserMoneyUpdatePacket(p.PcId, p.Money));
        }

        // Monkey race: lanterns 0..14 each stand for a pair of lanes, 15..17 for banker, tie, player.
        public static int Lantern(int laneA, int laneB)
        {
            int a = Math.Min(laneA, laneB), b = Math.Max(laneA, laneB), index = 0;
            for (int i = 1; i <= 5; i++)
                for (int j = 6; j > i; j--, index++)
                    if (i == a && j == b) return index;
            return -1;
        }

        private void Monkey(Session s, Player me, SerializeInputStream input, int sub)
        {
            if (sub == 8203)
            {
                GameMonkeyInitPacket req = Read<GameMonkeyInitPacket>(input);
                me.Multiples = new MonkeyWinMultiple[18];
                for (int a = 1; a <= 5; a++)
                    for (int b = a + 1; b <= 6; b++)
                        me.Multiples[Lantern(a, b)] = new MonkeyWinMultiple(Lantern(a, b), LanternMultiples[rng.Next(LanternMultiples.Length)], a, b, me.Stakes[Lantern(a, b)]);
                me.Multiples[15] = new MonkeyWinMultiple(15, 2, 0, 0, me.Stakes[15]);
                me.Multiples[16] = new MonkeyWinMultiple(16, 8, 0, 0, me.Stakes[16]);
                me.Multiples[17] = new MonkeyWinMultiple(17, 2, 0, 0, me.Stakes[17]);
                s.Send(new GameMonkeyInitReplyPacket(me.PcId, req.mGameId, me.Money, me.Multiples, me.History.ToArray()));
            }
            else if (sub == 8205)
            {
                GameMonkeyBetPacket req = Read<GameMonkeyBetPacket>(input);
                int i = req.mBetIndex;
                if (i < 0 || i >= 18) return;
                int money = req.mBetMoney;
                if (money > 0 && money > me.Money) money = 0;
                if (money < 0 && -money > me.Stakes[i]) money = -me.Stakes[i];
                me.Stakes[i] += money;
                me.Money -= money;
                s.Send(new GameMonkeyBetReplyPacket(me.PcId, i, me.Stakes[i], me.Money));
            }
            else if (sub == 8207)
            {
                Read<GameMonekyStartPacket>(input);
                if (me.Multiples == null) return;
                int[] order = Enumerable.Range(1, 6).OrderBy(x => rng.Next()).ToArray();
                MonkeyWinMultiple winner = me.Multiples[Lantern(order[0], order[1])];
                int betWin = me.Stakes[winner.mIndex] * winner.mMultiple;
                MONKEY_JP_TYPE jp = (MONKEY_JP_TYPE)rng.Next(5);
                int hiter = jp == MONKEY_JP_TYPE.E_JP_NONE ? 0 : (jp == MONKEY_JP_TYPE.BRID ? rng.Next(7) : rng.Next(1, 7));
                int jpMultiple = jp == MONKEY_JP_TYPE.BANANA ? rng.Next(3, 6) : 0;
                int onHiter = 0;
                for (int l = 1; l <= 6; l++)
                    if (l != hiter && hiter > 0) onHiter += me.Stakes[Lantern(l, hiter)] * me.Multiples[Lantern(l, hiter)].mMultiple;
                int jpWin = jp == MONKEY_JP_TYPE.SUNGWUKONG ? onHiter : jp == MONKEY_JP_TYPE.FANBEI ? betWin : jp == MONKEY_JP_TYPE.BANANA ? onHiter * jpMultiple : 0;
                int draw = rng.Next(20);
                MONKEY_BET_TYPE zh = draw < 9 ? MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG : draw < 11 ? MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE : MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN;
                int zhWin = me.Stakes[(int)zh] * me.Multiples[(int)zh].mMultiple;
                int total = betWin + jpWin + zhWin;
                me.Money += total;
                me.Stakes = new int[18];
                me.History.Insert(0, new MonkeyLastResult(winner.mRow, winner.mColumn, total, zh, jp, hiter, jpMultiple));
                if (me.History.Count > 5) me.History.RemoveAt(5);
                s.Send(new GameMonekyStartReplyPacket(me.PcId, order, winner, betWin, jp, jpWin, hiter, jpMultiple, zh, zhWin, total, me.Money));
            }
        }

        // 7PK: cards are texture indexes 0..53, rank index % 13 with 0 the ace, 52 and 53 the jokers.
        private void Poker(Session s, Player me, SerializeInputStream input, int sub)
        {
            if (sub == 4120)
            {
                Game7PKSettingPacket req = Read<Game7PKSettingPacket>(input);
                bool between = me.Step == 0;
                switch (req.m_setID)
                {
                    case 1:
                        if (between) me.HouseId = ((req.m_setValue % 13) + 13) % 13;
                        s.Send(new Game7PKSettingReplyPacket(me.PcId, 1, between ? me.HouseId : -1, between ? 0 : 7));
                        break;
                    case 4:
                        bool ok = between && req.m_setValue >= 0 && req.m_setValue < UnitCredits.Length;
                        if (ok) me.BetUnit = req.m_setValue;
                        s.Send(new Game7PKSettingReplyPacket(me.PcId, 4, ok ? me.BetUnit : -1, ok ? 0 : 6));
                        break;
                    case 2:
                    case 3:
                        int move = req.m_setID == 2 ? (int)Math.Min(100, Math.Floor(me.Money)) : (between ? -me.Bank : 0);
                        me.Bank += move;
                        me.Money -= move;
                        s.Send(new Game7PKUpdateBankCreditPacket(me.PcId, me.Bank, (int)me.Money));
                        MoneyChanged(me);
                        break;
                }
                return;
            }
            if (sub != 4118) return;
            Game7PKINGPacket ing = Read<Game7PKINGPacket>(input);
            int step = ing.m_nextBet, error = 0;
            // The clear reply still names the hand just cleared, as the client's end-of-round
            // thread may index its rows by it until it has seen the clear.
            int shownWin = step == 6 ? me.WhichWin : -1;
            if (step >= 1 && step <= 4 && step == me.Step + 1)
            {
                int unit = UnitCredits[me.BetUnit];
                if (me.Bank < unit) error = GameDataError.NoCredit;
                else
                {
                    if (step == 1) Deal(me);
                    me.Bank -= unit;
                    me.Bets[step - 1] = unit;
                    bonusCredit += 1;
                    me.Step = step;
                }
            }
            else if (step == 5 && me.Step >= 1 && me.Step <= 4)
            {
                me.Step = 5;
                int[] unused;
                me.WhichWin = Evaluate(me.Cards.Take(7).ToArray(), out unused);
                me.Cards[7] = unused[0];
                me.Cards[8] = unused[1];
                me.Jp = me.WhichWin >= 0 && rng.Next(4) == 0 ? rng.Next(1, 14) : 0;
            }
            else if (step == 6 && me.Step == 5)
            {
                int won = me.WhichWin >= 0 ? Wins(me)[me.WhichWin] + bonusCredit + me.Bets.Sum() * JpPercent[me.Jp] : 0;
                me.Bank += won;
                List<Game7PKRecord> list;
                if (!records.TryGetValue(me.DeskId, out list)) records[me.DeskId] = list = new List<Game7PKRecord>();
                list.Add(new Game7PKRecord(me.WhichWin >= 0 ? RecordIds[me.WhichWin] : 0, me.Cards.Take(7).ToArray(), DateTimeOffset.UtcNow.ToUnixTimeSeconds(), me.Name, won, me.BetUnit));
                if (me.WhichWin >= 0)
                {
                    bonusCredit = 100;
                    bonusId = rng.Next(13);
                }
                me.Step = 0;
                me.Bets = new int[4];
                me.WhichWin = -1;
                me.Jp = 0;
                me.Cards = Enumerable.Repeat(-1, 9).ToArray();
            }
            else if (step == 0)
            {
                // Init: a round left unfinished is given up.
                me.Step = 0;
                me.Bets = new int[4];
                me.Cards = Enumerable.Repeat(-1, 9).ToArray();
            }
            else error = GameDataError.Step;
            s.Send(new Game7PKINGReplyPacket(me.PcId, me.HouseId, bonusCredit, bonusId, new int[5], me.BetUnit, (int)me.Money,
                me.Step, me.Step == 5 ? me.Jp : 0, (int[])me.Bets.Clone(), Wins(me), me.Step == 5 ? me.WhichWin : shownWin, 0,
                (int[])me.Cards.Clone(), rng.Next(), error, me.Bank, 0, 0, 0, true));
            if (step == 6 && error == 0) s.Send(new Game7pkUpdateBigBouns(bonusCredit, bonusId));
        }

        private static class GameDataError
        {
            public const int Step = 1;
            public const int NoCredit = 2;
        }

        private static int[] Wins(Player me)
        {
            int bet = me.Bets.Sum();
            return PayTable.Select(x => x * bet).ToArray();
        }

        private void Deal(Player me)
        {
            int[] deck = Enumerable.Range(0, 54).OrderBy(x => rng.Next()).ToArray();
            me.Cards = deck.Take(7).Concat(new[] { -1, -1 }).ToArray();
        }

        /// <summary>The best five of seven cards, jokers wild: 0 royal flush .. 9 ace pair in the order the 7PK screen lists, or -1.</summary>
        public static int Evaluate(int[] cards, out int[] unused)
        {
            int best = int.MaxValue;
            unused = new[] { cards[5], cards[6] };
            for (int a = 0; a < 7; a++)
                for (int b = a + 1; b < 7; b++)
                {
                    int[] five = cards.Where((c, i) => i != a && i != b).ToArray();
                    int rank = BestWithJokers(five, 0);
                    if (rank < best) { best = rank; unused = new[] { cards[a], cards[b] }; }
                }
            return best == int.MaxValue ? -1 : best;
        }

        private static int BestWithJokers(int[] five, int from)
        {
            int j = Array.FindIndex(five, from, c => c >= 52);
            if (j < 0) return Rank(five);
            int best = int.MaxValue;
            for (int c = 0; c < 52 && best > 0; c++)
            {
                int[] copy = (int[])five.Clone();
                copy[j] = c;
                best = Math.Min(best, BestWithJokers(copy, j + 1));
            }
            return best;
        }

        private static int Rank(int[] five)
        {
            int[] ranks = five.Select(c => c % 13).ToArray();
            int[] counts = ranks.GroupBy(r => r).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
            bool flush = five.Select(c => c / 13).Distinct().Count() == 1;
            int[] distinct = ranks.Distinct().OrderBy(r => r).ToArray();
            bool royal = distinct.Length == 5 && distinct.SequenceEqual(new[] { 0, 9, 10, 11, 12 });
            bool straight = distinct.Length == 5 && (distinct[4] - distinct[0] == 4 || royal);
            if (royal && flush) return 0;
            if (counts[0] == 5) return 1;
            if (straight && flush) return 2;
            if (counts[0] == 4) return 3;
            if (counts[0] == 3 && counts[1] == 2) return 4;
            if (flush) return 5;
            if (straight) return 6;
            if (counts[0] == 3) return 7;
            if (counts[0] == 2 && counts[1] == 2) return 8;
            if (counts[0] == 2 && ranks.Count(r => r == 0) == 2) return 9;
            return int.MaxValue;
        }

        // Lamp game: 15 table items, 5 columns of 3 rows; line i runs across row i % 3.
        private GameLampTableItem[] DrawItems()
        {
            return Enumerable.Range(0, 15).Select(i => new GameLampTableItem(i, i / 5, i % 5, (LAMP_CARD_TYPE)rng.Next(14))).ToArray();
        }

        private GameLampHitLineValue[] HitLines(Player me, out int win)
        {
            List<GameLampHitLineValue> hits = new List<GameLampHitLineValue>();
            win = 0;
            for (int line = 0; line < me.LampStakes.Length; line++)
            {
                int row = line % 3;
                int[] cols = me.LampItems.Where(x => x.mRow == row).Select(x => (int)x.mCardValue).ToArray();
                int same = cols.TakeWhile(v => v == cols[0]).Count();
                if (same >= 3 && me.LampStakes[line] > 0)
                {
                    hits.Add(new GameLampHitLineValue((short)line, (short)cols[0]));
                    win += me.LampStakes[line] * same;
                }
            }
            return hits.ToArray();
        }

        private void Lamp(Session s, Player me, SerializeInputStream input, int sub)
        {
            if (me.LampItems == null) me.LampItems = DrawItems();
            int mini = 1000, minor = 5000, major = 20000, grand = 100000;
            switch (sub)
            {
                case 8211:
                    {
                        Read<GameLampInitPacket>(input);
                        GameLampLineItem[] lines = Enumerable.Range(0, 25).Select(l => new GameLampLineItem(l, me.LampStakes[l], Enumerable.Range(0, 5).Select(c => (l % 3) * 5 + c).ToArray())).ToArray();
                        s.Send(new GameLampInitReplyPacket(me.LampItems, lines, mini, minor, major, grand, (LAMP_TANKS_ENERGE)rng.Next(1, 10), me.LampState));
                        break;
                    }
                case 8213:
                    {
                        GameLampBetPacket req = Read<GameLampBetPacket>(input);
                        if (req.mLineIndex < 0 || req.mLineIndex >= 25) return;
                        if (req.mBetMoney > 0 && req.mBetMoney <= me.Money)
                        {
                            me.LampStakes[req.mLineIndex] += req.mBetMoney;
                            me.Money -= req.mBetMoney;
                        }
                        s.Send(new GameLampBetReplyPacket(req.mLineIndex, me.LampStakes[req.mLineIndex], (int)me.Money, mini, minor, major, grand, (LAMP_TANKS_ENERGE)rng.Next(1, 10)));
                        break;
                    }
                case 8214:
                    {
                        Read<GameLampStartPacket>(input);
                        me.LampItems = DrawItems();
                        int win;
                        GameLampHitLineValue[] hits = HitLines(me, out win);
                        me.Money += win;
                        me.LampStakes = new int[25];
                        s.Send(new GameLampStartReplyPacket(me.LampItems, win, hits.Length > 0 ? hits[0].mLineIndex : -1, hits, 0, LAMP_JP_TYPE.E_LP_JPNULL, (int)me.Money, mini, minor, major, grand, (LAMP_TANKS_ENERGE)rng.Next(1, 10), LAMP_TANK_SPIN.E_LP_TANK_NULL));
                        break;
                    }
                case 8218:
                    {
                        Read<GameLampStartWheelPacket>(input);
                        me.LampItems = DrawItems();
                        LAMP_MULTIPLE_TYPE multiple = new[] { LAMP_MULTIPLE_TYPE.E_LP_1x, LAMP_MULTIPLE_TYPE.E_LP_2x, LAMP_MULTIPLE_TYPE.E_LP_4X, LAMP_MULTIPLE_TYPE.E_LP_6X }[rng.Next(4)];
                        int win;
                        GameLampHitLineValue[] hits = HitLines(me, out win);
                        me.Money += win * (int)multiple;
                        s.Send(new GameLampStartWheelReplyPacket(me.LampItems, win, hits.Length > 0 ? hits[0].mLineIndex : -1, hits, multiple, win * (int)multiple, (int)me.Money, rng.Next(0, 5)));
                        break;
                    }
                case 8222:
                    {
                        GameLampSelectColorBallPacket req = Read<GameLampSelectColorBallPacket>(input);
                        s.Send(new GameLampSelectColorBallReplyPacket(req.mColorBall, rng.Next(1, 6)));
                        break;
                    }
                case 8224:
                    {
                        GameLampHitColorLmapPacket req = Read<GameLampHitColorLmapPacket>(input);
                        int[] moneys = Enumerable.Range(0, 5).Select(i => rng.Next(1, 11) * 10).ToArray();
                        int win = moneys[((req.mHitIndex % 5) + 5) % 5];
                        me.Money += win;
                        s.Send(new GameLampHitColorLmapReplyPacket(moneys, req.mHitIndex, win));
                        break;
                    }
                case 8226:
                    {
                        GameLampGetBetState req = Read<GameLampGetBetState>(input);
                        s.Send(new GameLampGetBetStateReply(req.mPcId, me.LampStakes.Select(x => (float)x).Concat(new[] { me.LampState }).ToArray()));
                        break;
                    }
                case 8227:
                    {
                        GameLampChangeBetState req = Read<GameLampChangeBetState>(input);
                        me.LampState = req.mStateVal;
                        s.Send(new GameLampChangeBetStateReply(0, me.LampState));
                        break;
                    }
            }
        }
    }
}
