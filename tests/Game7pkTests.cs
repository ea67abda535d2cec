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

    private static int Step() { return int.Parse(Frame.Last.First(c => c.Text.EndsWith(" STEP")).Text.Split(' ')[0]); }

    private static int Bank() { return int.Parse(Frame.Last.First(c => c.Kind == "Button" && c.Rect.x == 135 && c.Rect.y == 83).Text); }

    /// <summary>The winning hand's row blinks: its pay-table entry is missing from some frames.</summary>
    private static bool Blinking() { return Frame.Last.Count(c => c.Kind == "Label" && c.Rect.x == 625) < 10; }

    /// <summary>The jackpot wheel shows its value beside the pay table once it stops.</summary>
    private static bool JackpotShown() { return Frame.Last.Any(c => c.Kind == "Label" && c.Rect.x == 381); }

    private bool jackpotSeen;

    /// <summary>
    /// Waits for the end of a round: a losing hand clears by itself; a winning one blinks until a
    /// click starts the count, and another click stops it. Returns whether the hand won.
    /// </summary>
    private bool FinishRound()
    {
        WaitFor(() => { jackpotSeen |= JackpotShown(); return Blinking() || Step() == 0; }, 20);
        bool won = Blinking();
        if (won)
        {
            Do("click 650 400\nwait 0.3\nclick 650 400");
        }
        WaitFor(() => Step() == 0);
        return won;
    }

    /// <summary>Bets one step and ends the round early with a click on the right half.</summary>
    private bool PlayRound()
    {
        Do("click 150 400");
        WaitFor(() => Step() == 1 && Frame.Last.Any(c => c.Text == "mCardsTexture[54]"));
        Do("wait 0.3\nclick 650 400");
        return FinishRound();
    }

    [Fact]
    public void CreditUnitFullHouseAndTheStepsOfARound()
    {
        To7pk();
        Assert.True(Shows("ID:alice") && Shows("Table:1") && Shows("Unit:X1") && Shows("mLogoImage"));
        Do("click 60 95\nwait 0.2\nclick 60 95");
        WaitFor(() => Shows("Credit:800") && Bank() == 200);
        Do("click 160 95");
        WaitFor(() => Shows("Credit:1000") && Bank() == 0);
        Do("click 150 400\nwait 0.5");
        Assert.Equal(0, Step());
        Do("click 60 95\nwait 0.2\nclick 60 95");
        WaitFor(() => Shows("Credit:800") && Bank() == 200);
        Do("click 745 113");
        WaitFor(() => Shows("Unit:X2"));
        Do("click 745 90");
        WaitFor(() => Shows("Unit:X1"));
        Do("click 70 45");
        WaitFor(() => Shows("FUL = 2"));

        for (int step = 1; step <= 3; step++)
        {
            Do("click 150 400");
            // The second card stays face down until the end.
            WaitFor(() => Step() == step && Frame.Last.Any(c => c.Text == "mCardsTexture[54]"));
            if (step == 2)
            {
                Do("click 70 45\nwait 0.2\nclick 745 55\nwait 0.2");
                Assert.True(Shows("FUL = 2") && player.Scene == "7pkgame");
            }
            Do("wait 0.4");
        }
        // The fourth bet ends the round by itself: all seven cards open.
        Do("click 150 400");
        WaitFor(() => Step() == 5 && Frame.Last.Count(c => c.Text.StartsWith("mCardsTexture") && c.Text != "mCardsTexture[54]") == 7);
        FinishRound();
    }

    [Fact]
    public void WinsAndJackpotsAreCountedIntoTheBankCreditAndRecorded()
    {
        To7pk();
        for (int i = 0; i < 10; i++) Do("click 60 95\nwait 0.1");
        WaitFor(() => Bank() == 1000);
        bool won = false, lost = false;
        int rounds = 0;
        while (!(won && lost && jackpotSeen) && rounds < 40)
        {
            rounds++;
            if (PlayRound())
            {
                won = true;
                // The count lands on the same total as the server's: its clear reply changes nothing.
                int counted = Bank();
                Do("wait 0.5");
                Assert.Equal(counted, Bank());
                // The big bonus was paid with the win and starts again.
                WaitFor(() => Frame.Last.Any(c => c.Kind == "Label" && c.Rect.x == 230 && c.Rect.y == 276 && c.Text == "100"));
            }
            else
            {
                lost = true;
            }
        }
        Assert.True(won && lost && jackpotSeen, "rounds played: " + rounds);

        Do("click 745 55");
        WaitFor(() => player.Scene == "monkeytable");
        Do("wait 0.3\nclick 140 200");
        WaitFor(() => Frame.Last.Count(c => c.Kind.StartsWith("GridItem")) == rounds);
    }

    [Fact]
    public void ABetTheBankCannotCoverIsRefusedAndBroadcastsScroll()
    {
        To7pk();
        Do("click 150 400\nwait 0.5");
        Assert.Equal(0, Step());
        Net.OtherPlayer(server, "bob");
        WaitFor(() => Frame.Last.Any(c => c.Text.Contains("bob")), 80);
    }
}
