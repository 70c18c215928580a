// The start: plays the game from typed commands, one a line, on standard input.
using System;

public static class Program {
    public static void Main(string[] args) {
        Player player = new Player(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null) {
            if (!player.Run(line)) {
                return;
            }
        }
        player.Run("quit");
    }
}
