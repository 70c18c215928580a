using Xunit;

public class TipsTests {
    // The hint chosen in the game's bird close-up, in the saved language, then back to the game.
    [Fact]
    public void TheCoverTurnsToTheSavedHint() {
        using (Game game = new Game()) {
            game.ToMain(japanese: true);
            game.Run("press turnLeftButton\npress turnLeftButton\ntap 450 600\ntap 360 800\npress leftButton\nwait 0.6");
            game.Shows("BASE = Tips/TIPS_J0");
            game.Run("tap 360 600");
            game.Shows("BASE = Tips/TIPS_J1");
            Assert.Contains("load: Main", game.Run("press returnButton\nwait 0.5"));
        }
    }
}
