using UnityEngine;
using Xunit;

// The rules that the game's jobs rest on.
public class RulesTests {
    // Drawer 1 takes on1, on2, on1, on2, on2, on1. A wrong on2 resets the count, so finishing the
    // order after it opens nothing; going back clears it too; only the whole order opens.
    [Fact]
    public void AWrongStepOrGoingBackResetsASequenceLock() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("DIRECTION=2W");
            game.Resume();
            game.Run("tap 360 700\ntap 360 1040");
            Assert.DoesNotContain("sound: unlock", game.Run("tap 200 870\ntap 510 870\ntap 510 870\ntap 510 870\ntap 510 870\ntap 200 870\nwait 2.5"));
            game.Run("tap 200 870\ntap 510 870\ntap 200 870\ntap 510 870\ntap 510 870\npress goBackButton\ntap 360 1040");
            Assert.DoesNotContain("sound: unlock", game.Run("tap 200 870\nwait 2.5"));
            game.Shows("baseLayer = CloseUp/DRAWER1");
            Assert.Contains("sound: unlock", game.Run("tap 200 870\ntap 510 870\ntap 200 870\ntap 510 870\ntap 510 870\ntap 200 870\nwait 2.5"));
            game.Shows("baseLayer = CloseUp/DRAWER1_OPEN_SCISSOR");
        }
    }

    // On a 1080x1920 screen a tap is scaled by 2/3 into the 720x1280 layout; the bear's box
    // starts at x 70, and a tap on that edge misses it.
    [Fact]
    public void TapsAreScaledFromTheScreenAndBoxEdgesAreExclusive() {
        using (Game game = new Game()) {
            game.ToMain();
            Screen.width = 1080;
            Screen.height = 1920;
            game.Run("tap 105 1050");
            game.Shows("baseLayer = Room/1N_CAMERA");
            game.Run("tap 106.5 1050");
            game.Shows("baseLayer = CloseUp/BEAR_CAMERA");
        }
    }

    // Eight items or more take two pages: six and a right arrow, then a left arrow and the rest.
    [Fact]
    public void TheItemBoxesPageWithTheArrows() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("AX=1", "BAMBOO=1", "BOTTLE=1", "CAMERA=1", "CUBE=1", "FISH=1", "LINE=1", "MATCH=1");
            game.Resume();
            Assert.Equal("ItemSmall/AX ItemSmall/BAMBOO ItemSmall/BOTTLE ItemSmall/CAMERA ItemSmall/CUBE ItemSmall/FISH ETC/RIGHTARROW", game.Boxes);
            game.Run("press itemBox7");
            Assert.Equal("ETC/LEFTARROW ItemSmall/LINE ItemSmall/MATCH", game.Boxes);
            game.Run("press itemBox3\npress itemBox3");
            game.Shows("overLay1 = Item/MATCH");
            game.Run("press itemBox1");
            Assert.Equal("ItemSmall/AX ItemSmall/BAMBOO ItemSmall/BOTTLE ItemSmall/CAMERA ItemSmall/CUBE ItemSmall/FISH ETC/RIGHTARROW", game.Boxes);
        }
    }

    // The hats' order drops them only once the mimic's side was seen; turning away resets them.
    [Fact]
    public void TheHatOrderNeedsTheMimicsSide() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("DIRECTION=1S");
            game.Resume();
            game.Run("tap 90 800\ntap 450 800\ntap 270 820\ntap 630 800\ntap 450 800\ntap 630 800\nwait 3");
            game.Shows("overLay4 = Room/1S_HAT4_P");
            game.Run("press turnRightButton\npress turnLeftButton");
            game.Shows("overLay4 = Room/1S_HAT4_B");
        }
    }
}
