/*
 * Three xUnit tests drive the client through a player session. Each logs in, opens a game's table
 * list from a lobby tile, then clicks at screen points and waits on the drawn frame's labels,
 * styles and scene name. The first test brings in a second client and another player's packet to
 * check taken desks. The others follow the record panel into the 7pk game and one monkey race
 * round, from betting to restart.
 */
using System;
using System.Linq;
using client;
using UnityEngine;
using Xunit;

/// <summary>The table list, the 7PK record panel and the monkey race, driven through the player stand-in.</summary>
public class TableAndRaceTests : PlayerSession
{
    /// <summary>Logs in from the login screen and opens a game's table list from its lobby tile.</summary>
    private void ToTables(string name, int tileX)
    {
        ToLobby(name);
        // Only the tile's x varies and y stays at 190; both callers land in "monkeytable", with
        // tiles 100 and 300.
        Do("click " + tileX + " 190");
        WaitFor(() => player.Scene == "monkeytable");
        player.Frame();
    }

    [Fact]
    public void TableListPagesShowsHoldersAndEntersAFreeDesk()
    {
        ClientHandle bob = Net.Login("bob");
        // Bob takes desk 2 before alice opens the list, so page one shows nine free tables and one
        // occupied one.
        bob.choseGameDeskToEnter(3, 2);
        Net.Until(() => bob.GetCurrentDeskId() == 2);

        ToTables("alice", 100);
        WaitFor(() => Shows("Label", "1/30"));
        Assert.False(Frame.Last.Any(c => c.Style == "styleLeftArrow"));
        WaitFor(() => Frame.Last.Count(c => c.Style == "styleNormalTable") == 9 && Frame.Last.Any(c => c.Style == "styleOccupyTable"));
        Do("click 270 200\nwait 0.1");
        WaitFor(() => Shows("Label", "2:bob"));
        // Each click on the right arrow turns one page, so 29 clicks move from 1/30 to 30/30.
        for (int i = 0; i < 29; i++) Do("click 756 306");
        Do("wait 0.1");
        WaitFor(() => Shows("Label", "30/30") && Shows("Label", "300"));
        Assert.False(Frame.Last.Any(c => c.Style == "styleRightArrow"));
        Do("click 44 306\nwait 0.1");
        WaitFor(() => Shows("Label", "29/30"));

        // A desk another player takes while the list is up is drawn taken, and clicking it enters nothing.
        Net.OtherPlayer(server, "carol").sendTcpPacket(new packet.ChooseDesKIdAndStartGamePacket(0, 3, 281));
        // The tile at (85,122) must switch to the occupied style while the list stays open.
        WaitFor(() => Frame.Last.Any(c => c.Rect.x == 85 && c.Rect.y == 122 && c.Style == "styleOccupyTable"));
        Do("click 140 200\nwait 0.5");
        Assert.Equal("monkeytable", player.Scene);
        WaitFor(() => Shows("Label", "281:carol"));
        Do("click 780 20");
        WaitFor(() => player.Scene == "lobby");
    }

    [Fact]
    public void RecordPanelListsTheDesksRoundsAndOkEntersThe7pkGame()
    {
        ToTables("alice", 300);
        Do("click 140 200\nwait 0.5");
        Assert.True(Shows("Label", "1"));
        Assert.False(Frame.Last.Any(c => c.Kind.StartsWith("GridItem")));
        // This click closes the panel without an OK button showing; reopening it and clicking at
        // (220,100) enters 7pkgame.
        Do("click 240 100\nwait 0.2");
        Assert.False(Frame.Last.Any(c => c.Style == "mOkBtnStyle"));
        Do("click 140 200\nwait 0.5\nclick 220 100");
        WaitFor(() => player.Scene == "7pkgame");
    }

    [Fact]
    public void MonkeyRaceBetsRunsPaysAndRestarts()
    {
        ToTables("alice", 100);
        Do("click 140 200");
        WaitFor(() => player.Scene == "run" && Shows("Button", "1000"));
        Assert.True(Shows("Toggle", "[x] 10"));
        Do("click 500 390\nwait 0.1");
        Assert.True(Shows("Toggle", "[x] 1") && Shows("Toggle", "[ ] 10"));
        Do("click 500 430\nclick 140 160");
        // The balance drops from 1000 to 950, so the chip picked at (500,430) puts 50 on the spot
        // at (140,160).
        WaitFor(() => Shows("Button", "950") && Shows("Label", "50"));
        // A right click takes the bet back, restoring 1000.
        Do("rclick 140 160");
        WaitFor(() => Shows("Button", "1000"));
        Do("click 200 550");
        WaitFor(() => Shows("Button", "950"));
        // One of banker, tie and player wins every round, so there is always a win to take.
        Do("click 290 160\nclick 440 160");
        // Two more bets of 50 each take 950 to 850.
        WaitFor(() => Shows("Button", "850"));
        Do("click 352 550");
        WaitFor(() => Frame.Last.Any(c => c.Text == "go"));
        // The race runs, so these waits get longer limits.
        WaitFor(() => Frame.Last.Any(c => c.Kind == "TextArea" && c.Text.Contains("-")), 40);
        WaitFor(() => Frame.Last.Any(c => c.Style == "Restart"), 20);
        // The money is read once Restart shows; the next click must bring the balance button to
        // that amount.
        double paid = ClientHandle.Instance.getPlayerMoney();
        Do("click 396 564");
        WaitFor(() => Shows("Button", paid.ToString()), 20);
        Do("click 396 564");
        WaitFor(() => Frame.Last.Any(c => c.Text == "startButton") && Frame.Last.Any(c => c.Kind == "Label" && c.Rect.x == 605 && c.Rect.y == 220));
        Do("click 778 28");
        WaitFor(() => player.Scene == "monkeytable");
    }
}
