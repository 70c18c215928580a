using UnityEngine;
using Xunit;

public class TitleTests {
    // A first run shows the chooser; a tap outside both languages leaves it open, a tap on one
    // sets and saves JAPANMODE and closes it.
    [Theory]
    [InlineData(800, "True")]
    [InlineData(500, "False")]
    public void FirstRunChoosesTheLanguage(int y, string japanMode) {
        using (Game game = new Game()) {
            game.Shows("LANGUAGE = ETC/SELECTLANGUAGE");
            game.Run("tap 360 700");
            game.Shows("LANGUAGE = ETC/SELECTLANGUAGE");
            game.Run("tap 360 " + y);
            Assert.DoesNotContain("LANGUAGE", game.Screen);
            Assert.Equal(japanMode, PlayerPrefs.GetString("JAPANMODE"));
        }
    }

    [Fact]
    public void ATapAfterTheOpeningLockLoadsMain() {
        using (Game game = new Game()) {
            game.Run("tap 360 500");
            Assert.DoesNotContain("load: Main", game.Run("tap 360 600\nwait 2"));
            game.Run("tap 360 600\nwait 1.1");
            game.Shows("OW2 = ETC/LOADING");
            Assert.Contains("load: Main", game.Run("wait 0.5"));
        }
    }
}
