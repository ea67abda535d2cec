using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A test driving the screens through the player stand-in's own scene loading and input, against
/// a server stand-in of its own.
/// </summary>
public abstract class PlayerSession : IDisposable
{
    protected readonly GameServer.Server server = Net.StartServer();
    protected Player.Player player = new Player.Player();
    private readonly System.IO.StringWriter printed = new System.IO.StringWriter();
    private readonly System.IO.TextWriter console;

    protected PlayerSession()
    {
        console = System.IO.TextWriter.Synchronized(printed);
        Console.SetOut(console);
    }

    /// <summary>No script threw while the screens ran: the player prints what one throws.</summary>
    public void Dispose()
    {
        player.Quit();
        server.Stop();
        // The synchronized writer locks itself while it writes.
        lock (console) Assert.DoesNotContain("exception in ", printed.ToString());
    }

    /// <summary>Typed commands, one a line, as a user types them into the player.</summary>
    protected void Do(string commands)
    {
        foreach (string c in commands.Split('\n')) player.Command(c);
    }

    protected static Frame.Control Find(string kind, string text)
    {
        return Frame.Last.FirstOrDefault(c => c.Kind == kind && c.Text == text);
    }

    protected static bool Shows(string text) { return Frame.Last.Any(c => c.Text == text); }

    protected static bool Shows(string kind, string text) { return Find(kind, text) != null; }

    protected void WaitFor(Func<bool> condition, double seconds = 10, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end) player.Frame();
        Assert.True(condition(), "the screen did not show what line " + line + " waits for in time:\n" + Player.Player.Screen());
    }

    /// <summary>Starts at the login screen and sends the typed name and password.</summary>
    protected void Login(string name, string password = "1234")
    {
        player.Load("login");
        Do("click 400 265\ntype " + name + "\nclick 400 315\ntype " + password + "\nclick 330 390");
    }

    protected void ToLobby(string name = "alice")
    {
        Login(name);
        WaitFor(() => player.Scene == "lobby" && Shows("Label", name));
    }
}
