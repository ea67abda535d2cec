using System;
using System.Linq;
using System.Threading.Tasks;
using client;
using packet;
using Xunit;

/// <summary>The client library's jobs, each through ClientHandle against the server stand-in.</summary>
public class ClientLibraryTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own server, and
    /// StartServer also sets GAME_SERVER to that server's loopback address.
    /// </summary>
    private readonly GameServer.Server server = Net.StartServer();

    public void Dispose()
    {
        // Closes the handle the test left as ClientHandle.Instance before its server stops.
        ClientHandle.Instance?.close();
        server.Stop();
    }

    [Fact]
    public void LoginReportsMoneyOrTheServersError()
    {
        ClientHandle.init();
        ClientHandle c = ClientHandle.Instance;
        TaskCompletionSource<int> wrong = new TaskCompletionSource<int>();
        // The handler goes on before login is sent so a fast reply is not missed; TrySetResult
        // ignores any later firing of the event, where SetResult would throw.
        c.LoginEvent += (n, pc, err, money) => wrong.TrySetResult(err);
        c.login("nobody", "x");
        Assert.Equal(ErrorDict.CMD_USER_NOT_EXGIST, Net.Wait(wrong));

        // Each login attempt uses a fresh handle with a handler of its own.
        ClientHandle.init();
        c = ClientHandle.Instance;
        TaskCompletionSource<int> badPassword = new TaskCompletionSource<int>();
        c.LoginEvent += (n, pc, err, money) => badPassword.TrySetResult(err);
        c.login("alice", "wrong");
        Assert.Equal(ErrorDict.CMD_PASSWORD_IS_INCORRECT, Net.Wait(badPassword));

        c = Net.Login("alice");
        // alice's starting balance of 1000 comes from the server's players file.
        Assert.Equal(1000, c.getPlayerMoney());
        Assert.Equal("alice", c.getPlayerName());
    }

    [Fact]
    public void HallDesksTakenByOthersShowTheirHolder()
    {
        ClientHandle bob = Net.Login("bob");
        TaskCompletionSource<int> entered = new TaskCompletionSource<int>();
        bob.ChoseGameDeskToEnterEvent += (g, d, err) => entered.TrySetResult(err);
        // Game 3, desk 7; error 0 means the desk was free and bob now holds it.
        bob.choseGameDeskToEnter(3, 7);
        Assert.Equal(0, Net.Wait(entered));

        ClientHandle alice = Net.Login("alice");
        TaskCompletionSource<SDeskData[]> desks = new TaskCompletionSource<SDeskData[]>();
        alice.RefreshAllGameDesksEvent += (err, g, list) => desks.TrySetResult(list);
        alice.refreshAllGameLobbyDesks(3);
        SDeskData[] all = Net.Wait(desks);
        // Game 3 lists 300 desks; desk ids count from 1, so desk 7 sits at index 6.
        Assert.Equal(300, all.Length);
        Assert.Equal("bob", all[6].userName);
        // getAllDesks hands back the very array the event delivered, not a copy.
        Assert.Same(all, alice.getAllDesks(3));

        TaskCompletionSource<int> refused = new TaskCompletionSource<int>();
        alice.ChoseGameDeskToEnterEvent += (g, d, err) => refused.TrySetResult(err);
        alice.choseGameDeskToEnter(3, 7);
        Assert.Equal(ErrorDict.CMD_DESK_ID_OCCUPY, Net.Wait(refused));
    }

    [Fact]
    public void RecordsOfA7pkDeskListTheRoundsPlayedThere()
    {
        ClientHandle c = Net.Login("carol");
        TaskCompletionSource<Game7PKRecord[]> empty = new TaskCompletionSource<Game7PKRecord[]>();
        c.RefreshGame7PKRecordEvent += r => empty.TrySetResult(r);
        // No round has been played at game 1, desk 5 yet, so the record list comes back empty
        // rather than null.
        c.GetGameRecord(1, 5);
        Assert.Empty(Net.Wait(empty));

        TaskCompletionSource<int> entered = new TaskCompletionSource<int>();
        c.ChoseGameDeskToEnterEvent += (g, d, err) => entered.TrySetResult(err);
        c.choseGameDeskToEnter(1, 5);
        Net.Wait(entered);
        Game7PKdataResultData last = default(Game7PKdataResultData);
        // The handler runs on the client's thread and keeps only the latest result, which
        // Net.Until then polls from the test thread.
        c.Game7PKResutlEvent += d => last = d;
        c.game7pkSetting(2, 0);
        foreach (int step in new[] { 0, 1, 5, 6 })
        {
            // Each bet waits for the result whose m_nextBet echoes the step sent, except step 6,
            // after which it drops to 0 because the round is over; checking m_cards as well skips
            // the initial default value.
            c.betMoney(1, step, -1);
            Net.Until(() => last.m_nextBet == (step == 6 ? 0 : step) && last.m_cards != null);
            if (step == 1)
            {
                // The full-house rank changes only between games: the reply's error says why not.
                TaskCompletionSource<int> refused = new TaskCompletionSource<int>();
                c.Game7PKSettingEvent += d => refused.TrySetResult(d.m_error);
                c.game7pkSetting(1, 0);
                Assert.Equal(7, Net.Wait(refused));
            }
        }
        TaskCompletionSource<Game7PKRecord[]> one = new TaskCompletionSource<Game7PKRecord[]>();
        c.RefreshGame7PKRecordEvent += r => one.TrySetResult(r);
        c.GetGameRecord(1, 5);
        // Single asserts exactly one record: the four bets made one round, played by carol with
        // seven cards.
        Game7PKRecord record = Net.Wait(one).Single();
        Assert.Equal("carol", record.mPlayer);
        Assert.Equal(7, record.mCards.Length);
    }

    [Fact]
    public void TransferMovesMoneyToAnotherPlayerAndRefusesTooMuch()
    {
        ClientHandle bob = Net.Login("bob");
        TaskCompletionSource<SData[]> players = new TaskCompletionSource<SData[]>();
        bob.RefreshAllPlayersEvent += p => players.TrySetResult(p);
        bob.refreshAllPlayers();
        // The player list gives alice's pc id, which the transfer addresses.
        SData alice = Net.Wait(players).Single(p => p.mName == "alice");

        TaskCompletionSource<int> tooMuch = new TaskCompletionSource<int>();
        bob.TransferCreaditEvent += err => tooMuch.TrySetResult(err);
        // 100000 is more than bob holds, so the server refuses with CMD_USER_NO_MONEY.
        bob.transferCreaditToPlayer(alice.mPcId, 100000);
        Assert.Equal(ErrorDict.CMD_USER_NO_MONEY, Net.Wait(tooMuch));

        TaskCompletionSource<int> done = new TaskCompletionSource<int>();
        bob.TransferCreaditEvent += err => done.TrySetResult(err);
        bob.transferCreaditToPlayer(alice.mPcId, 200);
        // The done event is not awaited; the balance is the check, since bob starts at 500 and 500
        // - 200 = 300.
        Net.Until(() => bob.getPlayerMoney() == 300);
    }

    [Fact]
    public void ChangePasswordChecksTheOldOne()
    {
        ClientHandle c = Net.Login("alice");
        TaskCompletionSource<int> wrong = new TaskCompletionSource<int>();
        c.ChangePasswordEvent += err => wrong.TrySetResult(err);
        c.changePassword("nope", "5678");
        Assert.Equal(ErrorDict.CMD_OLDPASSWORD_IS_INCORRECT, Net.Wait(wrong));

        TaskCompletionSource<int> ok = new TaskCompletionSource<int>();
        c.ChangePasswordEvent += err => ok.TrySetResult(err);
        // The old password is the default 1234 that Net.Login uses.
        c.changePassword("1234", "5678");
        Assert.Equal(0, Net.Wait(ok));
        // Net.Login asserts error 0, so logging in with the new password shows the change was
        // stored.
        Net.Login("alice", "5678");
    }

    [Fact]
    public void MonkeyRaceBetsAndPaysIntoTheBalance()
    {
        ClientHandle c = Net.Login("alice");
        TaskCompletionSource<MonkeyWinMultiple[]> init = new TaskCompletionSource<MonkeyWinMultiple[]>();
        c.MonkeyGameInitEvent += (g, money, multiples, history) => init.TrySetResult(multiples);
        c.initGame(3);
        // initGame(3) answers with 18 win multiples for the monkey race.
        Assert.Equal(18, Net.Wait(init).Length);

        TaskCompletionSource<double> bet = new TaskCompletionSource<double>();
        c.MonkeyGameBetEvent += (i, total, remain) => bet.TrySetResult(remain);
        c.betMoney(3, 15, 50);
        // A bet of 50 from 1000 leaves 950 in the event's remaining-money argument.
        Assert.Equal(950, Net.Wait(bet));

        TaskCompletionSource<MonkeyData> end = new TaskCompletionSource<MonkeyData>();
        c.MonkeyGameEndEvent += d => end.TrySetResult(d);
        c.endGame(3);
        MonkeyData round = Net.Wait(end);
        Assert.Equal(6, round.squence.Distinct().Count());
        // The win is added to the balance the handle reports: 950 plus the round's totalWin.
        Assert.Equal(950 + round.totalWin, c.getPlayerMoney());
    }

    [Fact]
    public void KeepAliveLogsInAgainAfterTheConnectionDrops()
    {
        ClientHandle c = Net.Login("alice");
        TaskCompletionSource<int> again = new TaskCompletionSource<int>();
        // Added after Net.Login returned, so only a later, automatic re-login can complete it.
        c.LoginEvent += (n, pc, err, money) => again.TrySetResult(err);
        // The port is kept so the restarted server listens where the client reconnects.
        int port = server.Port;
        server.Stop();
        GameServer.Server restarted = Net.StartServer(port);
        try
        {
            // Reconnecting and logging in again may take long, hence the 150-second wait.
            Assert.Equal(0, Net.Wait(again, 150));
            Assert.True(c.Connected);
        }
        finally
        {
            // Dispose stops only the first server, so the restarted one is stopped here.
            restarted.Stop();
        }
    }

    [Fact]
    public void AConnectionSendsAgainOnceReconnectedAndDisconnectsAtOnceWithAPacketUnsent()
    {
        ClientHandle alice = Net.Login("alice");
        TaskCompletionSource<string> joined = new TaskCompletionSource<string>();
        alice.NewBrocastMessageEvent += m => joined.TrySetResult(m);
        // A bare connection with no ClientHandle, to the same server; disconnect followed by
        // connect shows it can open again.
        ClientConnection bob = new ClientConnection(null, "127.0.0.1", server.Port);
        Assert.True(bob.connect());
        bob.disconnect();
        Assert.True(bob.connect());
        // The login packet is sent from a pool thread; the server's broadcast naming bob, heard by
        // alice, shows it went out over the reopened socket.
        Task.Run(() => bob.sendTcpPacket(new PcoperateUserLoginPacket("bob", "1234", "111", 255)));
        Assert.Contains("bob", Net.Wait(joined));

        // Once the socket is gone the reader and sender stop, so the second packet stays queued.
        bob.closeSocket();
        Net.Until(() => !bob.isConnected());
        bob.sendTcpPacket(new KeepAlivePacket());
        System.Threading.Thread.Sleep(300);
        bob.sendTcpPacket(new KeepAlivePacket());
        // Task.Run with a five-second Wait turns a hanging disconnect into a failed assertion
        // instead of a stuck test.
        Assert.True(Task.Run(() => bob.disconnect()).Wait(TimeSpan.FromSeconds(5)), "disconnect did not return");
    }

    [Fact]
    public void LampGameRequestsAreEachAnsweredByTheirEvent()
    {
        ClientHandle c = Net.Login("alice");
        // Each handler completes its source with the outcome of a check, so the check is asserted
        // on the test thread rather than inside the event.
        TaskCompletionSource<bool> init = new TaskCompletionSource<bool>(), bet = new TaskCompletionSource<bool>(), end = new TaskCompletionSource<bool>(),
            wheel = new TaskCompletionSource<bool>(), ball = new TaskCompletionSource<bool>(), hit = new TaskCompletionSource<bool>(),
            states = new TaskCompletionSource<bool>(), change = new TaskCompletionSource<bool>();
        c.LampGameInitEvent += d => init.TrySetResult(d.mLampItems.Length == 15);
        // A bet of 10 from alice's 1000 leaves 990.
        c.LampGameBetEvent += d => bet.TrySetResult(d.mTotalBetMoney == 10 && d.mRemainMoney == 990);
        c.LampGameEndEvent += d => end.TrySetResult(d.mLampItems.Length == 15);
        c.LampWheelEvent += d => wheel.TrySetResult(d.mLampItems.Length == 15);
        c.LampEnterColorBallEvnet += (b, n) => ball.TrySetResult(b == LAMP_BALL_TYPE.E_LP_BLUE_BALL);
        // Hitting lamp 2 must report index 2 and a win equal to element 2 of the first argument.
        c.LampHitColorLightEvent += (m, i, w) => hit.TrySetResult(i == 2 && w == m[2]);
        c.LampGameStatesRefreshEvent += s => states.TrySetResult(s.Length > 0);
        c.LampChangeGameStateEvent += (err, v) => change.TrySetResult(v == 1.5f);
        c.initGame(4);
        Assert.True(Net.Wait(init));
        c.betMoney(4, 3, 10);
        Assert.True(Net.Wait(bet));
        c.endGame(4);
        Assert.True(Net.Wait(end));
        c.lampStartWheel();
        Assert.True(Net.Wait(wheel));
        c.selectColorBall(LAMP_BALL_TYPE.E_LP_BLUE_BALL);
        Assert.True(Net.Wait(ball));
        c.hitColorLightLamp(2);
        Assert.True(Net.Wait(hit));
        c.getAllLampGameState();
        Assert.True(Net.Wait(states));
        c.chnageLampGameState(1.5f);
        Assert.True(Net.Wait(change));
    }

    [Fact]
    public void ServerPushesReachTheClient()
    {
        ClientHandle alice = Net.Login("alice");
        TaskCompletionSource<string> broadcast = new TaskCompletionSource<string>();
        alice.NewBrocastMessageEvent += m => broadcast.TrySetResult(m);
        TaskCompletionSource<int[]> deskChange = new TaskCompletionSource<int[]>();
        alice.RefreshSingleGameDeskEvent += (g, d, occupy, who) => deskChange.TrySetResult(new[] { g, d, occupy });
        TaskCompletionSource<SDeskData[]> desks = new TaskCompletionSource<SDeskData[]>();
        alice.RefreshAllGameDesksEvent += (err, g, list) => desks.TrySetResult(list);
        // alice loads game 3's desks first, so her handle holds the cached list that the pushed
        // change updates.
        alice.refreshAllGameLobbyDesks(3);
        Net.Wait(desks);
        TaskCompletionSource<int> forced = new TaskCompletionSource<int>();
        alice.ForceExitGameEvent += err => forced.TrySetResult(err);

        ClientHandle bob = Net.Login("bob");
        // bob's login is pushed to alice as a broadcast naming him.
        Assert.Contains("bob", Net.Wait(broadcast));
        bob.choseGameDeskToEnter(3, 12);
        // The push carries game 3, desk 12 and occupy flag 1.
        Assert.Equal(new[] { 3, 12, 1 }, Net.Wait(deskChange));
        // The cached list follows right after the event.
        Net.Until(() => alice.getAllDesks(3)[11].userName == "bob");

        // alice is the first player of the data file, pc id 1.
        bob.transferCreaditToPlayer(1, 100);
        Net.Until(() => alice.getPlayerMoney() == 1100);

        ClientHandle.init();
        ClientHandle bobAgain = ClientHandle.Instance;
        TaskCompletionSource<int[]> startAtOnce = new TaskCompletionSource<int[]>();
        bobAgain.ChoseGameDeskToEnterEvent += (g, d, err) => startAtOnce.TrySetResult(new[] { g, d, err });
        bobAgain.LoginEvent += (n, pc, err, money) => { };
        bobAgain.login("bob", "1234");
        // bob logs in again on a new handle while still holding desk 12: the server seats him
        // there at once, raising the desk-enter event with error 0 though no desk was chosen.
        Assert.Equal(new[] { 3, 12, 0 }, Net.Wait(startAtOnce));

        ClientHandle aliceAgain = Net.Login("alice");
        // The second login as alice pushes the first handle out with CMD_USER_ALREADY_LOGIN.
        Assert.Equal(ErrorDict.CMD_USER_ALREADY_LOGIN, Net.Wait(forced));
    }

    [Fact]
    public void RequestsWhileTheVenueIsDownReportError16()
    {
        server.Stop();
        ClientHandle.init();
        ClientHandle c = ClientHandle.Instance;
        TaskCompletionSource<int> password = new TaskCompletionSource<int>();
        c.ChangePasswordEvent += err => password.TrySetResult(err);
        c.changePassword("a", "b");
        // With no server to reach, the request is reported as error 16.
        Assert.Equal(16, Net.Wait(password));
        int desksError = 0, enterError = 0;
        c.RefreshAllGameDesksEvent += (err, g, list) => desksError = err;
        c.ChoseGameDeskToEnterEvent += (g, d, err) => enterError = err;
        c.refreshAllGameLobbyDesks(3);
        // The assertion follows the call with no wait, so the failure event must be raised before
        // refreshAllGameLobbyDesks returns.
        Assert.Equal(16, desksError);
        c.initGame(3);
        // A failed initGame is reported through the desk-enter event.
        Assert.Equal(16, enterError);
    }
}
