// The start: does the host engine's part. It starts the stand-in server when GAME_SERVER is unset,
// loads scene 0 and runs the user's commands from standard input (see Host).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER")))
        {
            Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + DrawServer.Start(0).port);
        }
        Engine.sceneBuilder = Scenes.build;
        Engine.LoadScene("0");
        Engine.Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Host.run(line);
        }
    }
}
