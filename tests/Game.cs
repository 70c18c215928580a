// Plays the game through the host as the start command does, with a fresh prefs file, and keeps
// what it printed. The engine's state is static, so no two tests run at once.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game : IDisposable {
    public readonly string prefsFile = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    StringWriter output = new StringWriter();
    Player player;

    public Game() {
        File.Delete(prefsFile);
        Start();
    }

    // Starts the program (again) on the same prefs file.
    public void Start() {
        Console.SetOut(output);
        player = new Player(prefsFile);
    }

    // Runs the commands, one a line, and gives what they printed.
    public string Run(string commands) {
        output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in commands.Split('\n')) {
            player.Run(line.Trim());
        }
        return output.ToString();
    }

    // What the last command of the last Run left on the screen.
    public string Screen {
        get {
            string text = output.ToString();
            return text.Substring(text.LastIndexOf("scene: ", StringComparison.Ordinal));
        }
    }

    public void Dispose() {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }
}
