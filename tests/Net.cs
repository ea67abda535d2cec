using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using client;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the server stand-in on a loopback port and points the client at it.</summary>
public static class Net
{
    public static readonly string PlayersFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "players.txt");

    public static GameServer.Server StartServer(int port = 0)
    {
        GameServer.Server server = new GameServer.Server(PlayersFile, port);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + server.Port);
        return server;
    }

    /// <summary>A new client, logged in as name; returns once the login event came.</summary>
    public static ClientHandle Login(string name, string password = "1234")
    {
        ClientHandle.init();
        ClientHandle c = ClientHandle.Instance;
        TaskCompletionSource<int> done = new TaskCompletionSource<int>();
        c.LoginEvent += (n, pc, err, money) => done.TrySetResult(err);
        c.login(name, password);
        Assert.Equal(0, Wait(done));
        return c;
    }

    /// <summary>
    /// Another player, at another machine: logged in on a connection of its own, so the game's
    /// ClientHandle stays the screen player's.
    /// </summary>
    public static ClientConnection OtherPlayer(GameServer.Server server, string name)
    {
        ClientConnection c = new ClientConnection(null, "127.0.0.1", server.Port);
        Assert.True(c.connect());
        c.sendTcpPacket(new packet.PcoperateUserLoginPacket(name, "1234", "111", 255));
        return c;
    }

    public static T Wait<T>(TaskCompletionSource<T> source, int seconds = 10)
    {
        Assert.True(source.Task.Wait(TimeSpan.FromSeconds(seconds)), "no answer from the server");
        return source.Task.Result;
    }

    public static void Until(Func<bool> condition, int seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "condition not met in time");
            Thread.Sleep(20);
        }
    }
}
