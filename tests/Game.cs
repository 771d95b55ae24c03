using System;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own data folder and its own stand-in server on 127.0.0.1, and drives the
/// example's scenes with the commands a user types.
/// </summary>
public abstract class Game : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();
    protected readonly string data;

    protected Game()
    {
        data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"), "Assets");
        foreach (string game in new[] { "thousand", "hockey", "future" })
        {
            Directory.CreateDirectory(Path.Combine(data, "printHistory", game));
        }
        Environment.SetEnvironmentVariable("GAME_DATA", data);
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + DrawServer.Start(0).port);
        Engine.sceneBuilder = Scenes.build;
        Engine.quit = false;
        Console.SetOut(log);
    }

    /// <summary>Opens a scene as a logged-in user would reach it.</summary>
    protected void scene(string name, string user = "1001")
    {
        loginID.logedId = user;
        kickStart.mainMoney = 10000;
        Engine.LoadScene(name);
        Engine.Frame();
    }

    /// <summary>Runs the commands; returns the value the last show printed.</summary>
    protected string run(params string[] commands)
    {
        string shown = "";
        foreach (string command in commands)
        {
            shown = Host.run(command);
        }
        return shown.Contains(" = ") ? shown.Substring(shown.IndexOf(" = ") + 3) : shown;
    }

    protected string show(string path)
    {
        return run("show " + path);
    }

    protected T find<T>(string path) where T : class
    {
        return Engine.Find(path).GetComponent<T>();
    }

    protected string[] receipts(string game)
    {
        return Directory.GetFiles(Path.Combine(data, "printHistory", game), "*.pdf");
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(Path.GetDirectoryName(data), true);
    }
}
