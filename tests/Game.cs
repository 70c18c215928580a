// Plays the game through the host as the start command does, on a fresh prefs file, and keeps
// what it printed. The engine's state is static, so no two tests run at once.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game : IDisposable {
    readonly string prefsFile = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    StringWriter output = new StringWriter();
    Player player;

    public Game() {
        UnityEngine.Screen.width = 720;
        UnityEngine.Screen.height = 1280;
        File.Delete(prefsFile);
        Start();
    }

    // Starts the program (again) on the same prefs file.
    public void Start() {
        output = new StringWriter();
        Console.SetOut(output);
        player = new Player(prefsFile);
    }

    // Quits, so that the prefs file is written, and starts again.
    public void Restart() {
        player.Run("quit");
        Start();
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

    // The first run, in English or Japanese, up to Main once taps are taken there.
    public string ToMain(bool japanese = false) {
        return Run("tap 360 " + (japanese ? 800 : 500) + "\nwait 1.2\ntap 360 600\nwait 2.5");
    }

    // From a first run to the End: a saved game at the open door out, started again, and the
    // door tapped once the game's opening fade is over.
    public string ToEnd() {
        ToMain();
        Saved("FLAG0=True", "DIRECTION=1W");
        Resume();
        return Run("tap 360 700\nwait 3.5");
    }

    // A saved game: past the title's opening lock to Main, once its opening fade is over.
    public string Resume() {
        return Run("wait 1.2\ntap 360 600\nwait 5");
    }

    // Presses the item box that shows the item's small image.
    public string Press(string item) {
        Match box = Regex.Match(Screen, @"itemBoxImage(\d) = ItemSmall/" + item + "\n");
        Assert.True(box.Success, item + " is in no box:\n" + Screen);
        return Run("press itemBox" + box.Groups[1].Value);
    }

    // What the last command left on the screen.
    public string Screen {
        get {
            string text = output.ToString();
            return text.Substring(text.LastIndexOf("scene: ", StringComparison.Ordinal));
        }
    }

    // The small images in the item boxes, in order.
    public string Boxes {
        get { return string.Join(" ", Regex.Matches(Screen, @"itemBoxImage\d = (\S+)").Select(box => box.Groups[1].Value)); }
    }

    // Fails, showing the screen, unless the screen holds the line.
    public void Shows(string line) {
        Assert.True(Screen.Contains(line + "\n"), line + " is not on the screen:\n" + Screen);
    }

    // Quits and sets keys of the saved game in the prefs file, as "KEY=VALUE", then starts again.
    public void Saved(params string[] changes) {
        player.Run("quit");
        string[] lines = File.ReadAllLines(prefsFile);
        foreach (string change in changes) {
            string[] pair = change.Split('=');
            int i = Array.FindIndex(lines, line => line.StartsWith(pair[0] + "\t"));
            lines[i] = string.Join("\t", lines[i].Split('\t').Take(2)) + "\t" + pair[1];
        }
        File.WriteAllLines(prefsFile, lines);
        Start();
    }

    public void Dispose() {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }
}
