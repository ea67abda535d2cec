using System;
using System.Linq;
using client;
using UnityEngine;
using Xunit;

/// <summary>The 7PK game, driven through the player stand-in from the login screen.</summary>
public class Game7pkTests : PlayerSession
{
    private void To7pk()
    {
        ToLobby();
        Do("click 300 190");
        WaitFor(() => player.Scene == "monkeytable");
        Do("click 140 200\nwait 0.3\nclick 220 105");
        WaitFor(() => player.Scene == "7pkgame" && Shows("Credit:1000"));
    }

    private int Step() { return int.Parse(Frame.Last.First(c => c.Text.EndsWith(" STEP")).Text.Split(' ')[0]); }

    [Fact]
    public void CreditUnitFullHouseAndARoundPlayedToItsRecord()
    {
        To7pk();
        Assert.True(Shows("ID:alice") && Shows("Table:1") && Shows("Unit:X1") && Shows("mLogoImage"));
        Do("click 60 95\nwait 0.2\nclick 60 95");
        WaitFor(() => Shows("Credit:800") && Frame.Last.Any(c => c.Kind == "Button" && c.Text == "200"));
        Do("click 745 113");
        WaitFor(() => Shows("Unit:X2"));
        Do("click 745 90");
        WaitFor(() => Shows("Unit:X1"));
        Do("click 70 45");
        WaitFor(() => Shows("FUL = 2"));

        for (int step = 1; step <= 2; step++)
        {
            Do("click 150 400");
            // The second card stays face down until the end.
            WaitFor(() => Step() == step && Frame.Last.Any(c => c.Text == "mCardsTexture[54]"));
            Do("wait 0.5");
        }
        Do("click 70 45\nwait 0.2\nclick 745 55\nwait 0.2");
        Assert.True(Shows("FUL = 2") && player.Scene == "7pkgame");
        Do("click 650 400");
        WaitFor(() => Step() == 5 || Step() == 0);
    }

    [Fact]
    public void ABetTheBankCannotCoverIsRefusedAndBroadcastsScroll()
    {
        To7pk();
        Do("click 150 400\nwait 0.5");
        Assert.Equal(0, Step());
        Net.Login("bob");
        WaitFor(() => Frame.Last.Any(c => c.Text.Contains("bob")), 80);
    }
}
