/*
 * Opens Info from Main and checks its taps and buttons: the language toggle and the policy link
 * that follows it, the reset that asks first, and the home and return buttons that load Title or
 * Main.
 */
using UnityEngine;
using Xunit;

public class InfoTests {
    // From the game's informationButton, past the half second that the cover ignores taps.
    static Game ToInfo() {
        Game game = new Game();
        game.ToMain();
        Assert.Contains("load: Info", game.Run("press informationButton\nwait 0.5"));
        game.Run("wait 0.5");
        return game;
    }

    [Fact]
    public void TheLanguageTapTogglesTheCoverAndThePolicyFollowsIt() {
        using (Game game = ToInfo()) {
            game.Shows("BASE = ETC/INFO");
            // A tap at y 700 opens the privacy policy for the language shown, and a tap at y 850
            // switches the cover between ETC/INFO and ETC/INFO_J.
            Assert.Contains("url: http://privacy.example/privacy-policy-en/", game.Run("tap 360 700\nwait 0.5"));
            game.Run("tap 360 850");
            game.Shows("BASE = ETC/INFO_J");
            Assert.Contains("url: http://privacy.example/privacy-policy-jp/", game.Run("tap 360 700\nwait 0.5"));
            game.Run("tap 360 850");
            game.Shows("BASE = ETC/INFO");
        }
    }

    [Fact]
    public void ResetAsksFirstThenStartsOver() {
        using (Game game = ToInfo()) {
            // A tap at y 1000 raises the reset alert; while it is up, homeButton loads nothing,
            // rightButton closes it and leftButton confirms.
            game.Run("tap 360 1000");
            game.Shows("alert = ETC/RESET");
            Assert.DoesNotContain("load:", game.Run("press homeButton\nwait 0.5"));
            game.Run("press rightButton");
            Assert.DoesNotContain("alert", game.Screen);
            game.Run("wait 0.5\ntap 360 1000");
            string output = game.Run("press leftButton\nwait 0.5");
            // A confirmed reset leaves CHAPTERNUM at 0 and goes to Title without the interstitial
            // that homeButton shows.
            Assert.Equal(0, PlayerPrefs.GetInt("CHAPTERNUM"));
            Assert.Contains("load: Title", output);
            Assert.DoesNotContain("ad: interstitial", output);
        }
    }

    [Fact]
    public void HomeLoadsTitleAfterTheInterstitial() {
        using (Game game = ToInfo()) {
            string output = game.Run("press homeButton\nwait 0.5");
            Assert.Contains("ad: interstitial info-interstitial\n", output);
            Assert.Contains("load: Title", output);
        }
    }

    [Fact]
    public void ReturnLoadsTheGame() {
        using (Game game = ToInfo()) {
            Assert.Contains("load: Main", game.Run("press returnButton\nwait 0.5"));
            game.Shows("baseLayer = Room/1N_CAMERA");
        }
    }
}
