using System;
using System.Linq;
using client;
using packet;
using UnityEngine;
using Xunit;

/// <summary>The screens, driven through the player stand-in's own scene loading and input against the server stand-in.</summary>
public class ScreenTests : IDisposable
{
    private readonly GameServer.Server server = Net.StartServer();
    private readonly Player.Player player = new Player.Player();

    public void Dispose()
    {
        player.Quit();
        server.Stop();
    }

    private void Do(string commands)
    {
        foreach (string c in commands.Split('\n')) player.Command(c);
    }

    private static Frame.Control Find(string kind, string text)
    {
        return Frame.Last.FirstOrDefault(c => c.Kind == kind && c.Text == text);
    }

    private bool Shows(string text) { return Frame.Last.Any(c => c.Text == text); }

    private void WaitFor(Func<bool> condition, double seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end) player.Frame();
        Assert.True(condition(), "the screen did not show it in time:\n" + Player.Player.Screen());
    }

    private void Login(string name, string password = "1234")
    {
        player.Load("login");
        Do("click 400 265\ntype " + name + "\nclick 400 315\ntype " + password + "\nclick 330 390");
    }

    private void ToLobby(string name = "alice")
    {
        Login(name);
        WaitFor(() => player.Scene == "lobby" && Shows(name));
    }

    [Fact]
    public void LoginReachesTheLobbyOrShowsTheError()
    {
        Login("alice", "bad");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_PASSWORD_IS_INCORRECT, LANG.L_CHINESE)));
        Assert.Equal("login", player.Scene);
        Login("nobody");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_USER_NOT_EXGIST, LANG.L_CHINESE)));
        ToLobby();
        Assert.NotNull(Find("Label", "V1.007(255)"));
        Assert.NotNull(Find("Label", "1000"));
    }

    [Fact]
    public void QuitEndsFromTheLoginButtonAndFromEscape()
    {
        player.Load("login");
        Do("click 460 380");
        Assert.True(player.Quitted);

        Player.Player second = new Player.Player();
        ToLobbyWith(second);
        second.Command("key Escape");
        Assert.True(second.Quitted);
    }

    private void ToLobbyWith(Player.Player p)
    {
        p.Load("login");
        foreach (string c in new[] { "click 400 265", "type alice", "click 400 315", "type 1234", "click 330 390" }) p.Command(c);
        DateTime end = DateTime.Now.AddSeconds(10);
        while (p.Scene != "lobby" && DateTime.Now < end) p.Frame();
        Assert.Equal("lobby", p.Scene);
    }

    [Fact]
    public void ChangePasswordWindowChecksItsFieldsAndTheOldPassword()
    {
        ToLobby();
        Do("click 30 35\nwait 0.1\nclick 270 320\nwait 0.1");
        Assert.True(Shows("please input old password"));
        Do("click 370 237\ntype 1234\nclick 270 320\nwait 0.1");
        Assert.True(Shows("please input new password"));
        Do("click 100 190\nwait 0.2");
        Assert.Equal("lobby", player.Scene);
        Do("click 370 237\ntype x\nclick 370 267\ntype 5678\nclick 270 320");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_OLDPASSWORD_IS_INCORRECT, LANG.L_CHINESE)));
        Do("click 370 237\nkey Backspace\nclick 270 320");
        WaitFor(() => Shows("change password success!"));
        Do("click 370 320\nwait 0.1");
        Assert.Null(Find("Window", "change password"));
    }

    [Fact]
    public void TransferCreditChecksAmountAndPlayerThenMovesMoney()
    {
        ToLobby();
        Do("click 750 62\nwait 0.1");
        Assert.True(Shows("Please input money!"));
        Do("click 645 32\ntype abc\nclick 750 62\nwait 0.1");
        Assert.True(Shows("Please input money!"));
        Do("click 645 32\nkey Backspace\nkey Backspace\nkey Backspace\nkey Backspace\ntype 50\nclick 750 62\nwait 0.1");
        Assert.True(Shows("Please select player!"));
        Do("click 645 65\nwait 0.1");
        Assert.NotNull(Find("Button", "bob"));
        Do("click 645 95\nwait 0.1\nclick 750 62");
        WaitFor(() => Shows("Transfer success!") && Shows("950"));
        Do("click 645 32\nkey Backspace\ntype 5000\nclick 750 62");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_USER_NO_MONEY, LANG.L_CHINESE)));
        Assert.Equal(550, Net.Login("bob").getPlayerMoney());
    }

    [Fact]
    public void GameTilesLoadTheTableList()
    {
        ToLobby();
        Do("click 100 190");
        WaitFor(() => player.Scene == "monkeytable");
        Assert.Equal(3, ClientHandle.Instance.GetCurrentGameId());
        Do("click 780 20");
        WaitFor(() => player.Scene == "lobby" && Shows("alice"));
        Do("click 300 190");
        WaitFor(() => player.Scene == "monkeytable");
        Assert.Equal(1, ClientHandle.Instance.GetCurrentGameId());
    }
}
