using Xunit;

public class SmokeTests {
    [Fact]
    public void TitleStarts() {
        using (Game game = new Game()) {
            Assert.Contains("LANGUAGE = ETC/SELECTLANGUAGE", game.Run("wait 0.1"));
        }
    }
}
