/*
 * Checks the End scene reached by Game.ToEnd: arriving saves CHAPTERNUM 2, the theme plays as OW
 * goes from the end title to the congratulations, and OW2 fades the return prompt in; a tap before
 * it is fully shown does nothing, Info returns to the finished End at once, and the return tap
 * starts a new game at Title with empty boxes.
 */
using UnityEngine;
using Xunit;

public class EndTests {
    [Fact]
    public void ArrivingSavesChapterTwoAndFadesTheReturnPromptIn() {
        using (Game game = new Game()) {
            game.ToEnd();
            Assert.Equal(2, PlayerPrefs.GetInt("CHAPTERNUM"));
            game.Shows("OW = ETC/END_TITLE");
            Assert.Contains("sound: theme", game.Run("wait 2"));
            game.Shows("OW = ETC/CONGRATS");
            Assert.Contains("OW2 = ETC/RETURN alpha", game.Run("wait 5"));
            Assert.DoesNotContain("load: Title", game.Run("tap 360 600\nwait 1"));
            // The waits add to 2 + 5 + 1 + 0.5 = 8.5 seconds, the wait the other two tests use to
            // reach the prompt at full alpha.
            game.Run("wait 0.5");
            game.Shows("OW2 = ETC/RETURN");
        }
    }

    [Fact]
    public void InfoReturnsToTheFinishedEndAtOnce() {
        using (Game game = new Game()) {
            game.ToEnd();
            game.Run("wait 8.5");
            Assert.Contains("load: Info", game.Run("press informationButton\nwait 0.5"));
            string output = game.Run("wait 0.5\npress returnButton\nwait 0.5");
            Assert.Contains("load: End", output);
            Assert.Contains("sound: theme", output);
            game.Shows("OW = ETC/CONGRATS");
            game.Shows("OW2 = ETC/RETURN");
        }
    }

    [Fact]
    public void ReturnStartsANewGame() {
        using (Game game = new Game()) {
            game.ToEnd();
            game.Run("wait 8.5");
            Assert.Contains("load: Title", game.Run("tap 360 600\nwait 0.5"));
            game.Shows("LANGUAGE = ETC/SELECTLANGUAGE");
            game.ToMain();
            game.Shows("baseLayer = Room/1N_CAMERA");
            Assert.Equal("", game.Boxes);
        }
    }
}
