/*
 * Drives the login, lobby and dialog screens with typed clicks, keys and text at screen
 * coordinates, then checks the controls of the last frame. PlayerSession gives each test a fresh
 * server and player, and WaitFor keeps running frames until the condition holds. Error texts are
 * matched through ErrorDict.error_string in Chinese.
 */
using System;
using System.Linq;
using client;
using packet;
using UnityEngine;
using Xunit;

/// <summary>The screens, driven through the player stand-in's own scene loading and input against the server stand-in.</summary>
public class ScreenTests : PlayerSession
{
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
        // Quitting from the login button takes effect within the click, with no frames waited.
        Assert.True(player.Quitted);

        player = new Player.Player();
        ToLobby();
        Do("key Escape");
        Assert.True(player.Quitted);
    }

    [Fact]
    public void ChangePasswordWindowChecksItsFieldsAndTheOldPassword()
    {
        ToLobby();
        Do("click 30 35\nwait 0.1\nclick 270 320\nwait 0.1");
        Assert.True(Shows("please input old password"));
        Do("click 370 237\ntype 1234\nclick 270 320\nwait 0.1");
        Assert.True(Shows("please input new password"));
        // The same click opens a game tile in another test; with the window open the scene stays
        // lobby.
        Do("click 100 190\nwait 0.2");
        Assert.Equal("lobby", player.Scene);
        Do("click 370 237\ntype x\nclick 370 267\ntype 5678\nclick 270 320");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_OLDPASSWORD_IS_INCORRECT, LANG.L_CHINESE)));
        // The old field holds 1234x; one Backspace leaves 1234, the right password.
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
        // alice's 1000 less 50 shows 950.
        WaitFor(() => Shows("Transfer success!") && Shows("950"));
        // One Backspace turns 50 into 5, and typing 5000 makes 55000, more than alice's 950.
        Do("click 645 32\nkey Backspace\ntype 5000\nclick 750 62");
        WaitFor(() => Shows(ErrorDict.error_string(ErrorDict.CMD_USER_NO_MONEY, LANG.L_CHINESE)));
        // bob started at 500 and got the 50.
        Assert.Equal(550, Net.Login("bob").getPlayerMoney());
    }

    [Fact]
    public void GameTilesLoadTheTableList()
    {
        ToLobby();
        Do("click 100 190");
        WaitFor(() => player.Scene == "monkeytable");
        // The tile at 100 190 opens game 3, and the one at 300 190 opens game 1.
        Assert.Equal(3, ClientHandle.Instance.GetCurrentGameId());
        Do("click 780 20");
        WaitFor(() => player.Scene == "lobby" && Shows("alice"));
        Do("click 300 190");
        WaitFor(() => player.Scene == "monkeytable");
        Assert.Equal(1, ClientHandle.Instance.GetCurrentGameId());
    }
}
