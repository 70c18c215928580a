/*
 * Plays Main through Game with taps in screen pixels and button presses, then checks what it
 * printed: each view as its sprite path, the item boxes, sounds, ads and scene loads. Most tests
 * start from ToMain, and several then use Saved and Resume to begin from a given direction, flag
 * or item. Each frame is 0.02 simulated seconds, so a wait of 1.5 runs 75 frames of fades and
 * coroutines.
 */
using UnityEngine;
using Xunit;

// The game's jobs in Main, one test each, by the taps and presses that a player makes.
public class MainTests {
    [Fact]
    public void TurningStepsThroughTheFloorAndTheIglooJoinsTheFloors() {
        using (Game game = new Game()) {
            Assert.Contains("sound: wind", game.ToMain());
            game.Shows("baseLayer = Room/1N_CAMERA");
            foreach (string view in new[] { "1E", "1S", "1W", "1N_CAMERA" }) {
                game.Run("press turnRightButton");
                game.Shows("baseLayer = Room/" + view);
            }
            game.Run("press turnLeftButton");
            game.Shows("baseLayer = Room/1W");
            // Saved only rewrites keys already in the prefs file: for a missing one FindIndex
            // gives -1 and the indexing throws, so these tests play ToMain first, and its quit
            // writes the saved game.
            game.Saved("FLAG1=True", "DIRECTION=1N");
            game.Resume();
            game.Shows("baseLayer = Room/1N_OPEN");
            Assert.Contains("sound: theme", game.Run("tap 360 600\nwait 1.5"));
            game.Shows("baseLayer = Room/2N");
            game.Run("press turnLeftButton\npress turnLeftButton");
            game.Shows("baseLayer = Room/2S_BAMBOO");
            Assert.Contains("sound: wind", game.Run("tap 360 600\nwait 1.5"));
            game.Shows("baseLayer = Room/1S");
        }
    }

    [Fact]
    public void GoingBackPopsTheCloseUps() {
        using (Game game = new Game()) {
            game.ToMain();
            // Close-ups nest: POND opens from 1E and the signboard from POND, each goBack pops
            // one, and the turn buttons come back only on the room view.
            game.Run("press turnRightButton\ntap 260 600");
            game.Shows("baseLayer = CloseUp/POND");
            Assert.Contains("buttons: goBackButton informationButton", game.Screen);
            game.Run("tap 500 800");
            game.Shows("baseLayer = CloseUp/SIGNBOARD");
            game.Run("press goBackButton");
            game.Shows("baseLayer = CloseUp/POND");
            game.Run("press goBackButton");
            game.Shows("baseLayer = Room/1E");
            Assert.Contains("buttons: turnRightButton turnLeftButton informationButton", game.Screen);
        }
    }

    [Fact]
    public void APickedUpItemGoesToTheFirstFreeBox() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Run("tap 150 700");
            // The bear close-up at 150 700 holds the camera, which goes to box 1 as the first free
            // box; a first press selects a box, a second shows its item and unselects it.
            Assert.Contains("sound: getItem", game.Run("tap 360 850"));
            game.Shows("overLay1 = Item/CAMERA");
            game.Shows("itemBoxImage1 = ItemSmall/CAMERA");
            game.Run("press goBackButton");
            game.Shows("baseLayer = CloseUp/BEAR");
            game.Run("press itemBox1");
            game.Shows("itemBox1 = ETC/ITEMBOX_SELECTED");
            game.Run("press itemBox1");
            game.Shows("overLay1 = Item/CAMERA");
            game.Shows("itemBox1 = ETC/ITEMBOX");
        }
    }

    // Each pair from the other side than the walkthrough takes it: the viewed item with the
    // selected one.
    [Fact]
    public void ItemsCombineInItemView() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("BAMBOO=1", "LINE=1", "NAIL=1", "FISH=1", "SKEWER=1", "BOTTLE=1", "MATCH=1");
            game.Resume();
            // Two presses view LINE and one selects BAMBOO; the tap at 360 800 on the view joins
            // them into BAMBOOLINE, which then joins NAIL into TACKLE.
            game.Press("LINE");
            game.Press("LINE");
            game.Press("BAMBOO");
            game.Run("tap 360 800");
            game.Shows("overLay1 = Item/BAMBOOLINE");
            game.Run("press goBackButton");
            game.Press("NAIL");
            game.Press("NAIL");
            game.Press("BAMBOOLINE");
            game.Run("tap 360 800");
            game.Shows("overLay1 = Item/TACKLE");
            game.Run("press goBackButton");
            game.Press("SKEWER");
            game.Press("SKEWER");
            game.Press("FISH");
            Assert.Contains("sound: drop", game.Run("tap 360 800"));
            game.Shows("overLay1 = Item/FISH_SKEWER");
            game.Run("press goBackButton");
            // With nothing selected after the second press, a tap on the view turns BOTTLE into
            // BOTTLE2 and opens and closes the match.
            game.Press("BOTTLE");
            game.Press("BOTTLE");
            Assert.Contains("sound: pong", game.Run("tap 360 800"));
            game.Shows("overLay1 = Item/BOTTLE2");
            game.Run("press goBackButton");
            game.Press("MATCH");
            game.Press("MATCH");
            game.Run("tap 360 800");
            game.Shows("overLay1 = Item/MATCH_OPEN");
            game.Run("tap 360 800");
            game.Shows("overLay1 = Item/MATCH");
            Assert.Equal("ItemSmall/BOTTLE2 ItemSmall/FISH_SKEWER ItemSmall/MATCH ItemSmall/TACKLE", game.Boxes);
        }
    }

    [Fact]
    public void TheCameraKeepsPhotosOfTheView() {
        using (Game game = new Game()) {
            game.ToMain();
            // The camera, taken and then viewed from 1N, shoots the view on a tap, stored as
            // PHOTO1_0 once 0.6 s pass.
            game.Run("wait 2\ntap 150 700\ntap 360 850\npress goBackButton\npress goBackButton\npress itemBox1");
            Assert.Contains("sound: camera", game.Run("tap 360 800\nwait 0.6"));
            Assert.Equal("Room/1N_BEAR", PlayerPrefs.GetString("PHOTO1_0"));
            // After a second photo, of 1E, taps on the camera view page through the photos: 1E
            // with its frame first, then 1N_BEAR, then the camera again.
            game.Run("press turnRightButton\npress itemBox1\ntap 360 800\nwait 0.6\npress itemBox1\npress itemBox1");
            game.Shows("overLay1 = Item/CAMERA");
            game.Run("tap 360 800");
            game.Shows("baseLayer = Room/1E");
            game.Shows("overLay11 = Item/PHOTOFRAME");
            game.Run("tap 360 800");
            game.Shows("baseLayer = Room/1N_BEAR");
            game.Run("tap 360 800");
            game.Shows("overLay1 = Item/CAMERA");
        }
    }

    [Fact]
    public void TheBirdOffersAHintBehindTheVideoAd() {
        using (Game game = new Game()) {
            game.ToMain();
            // The bird, two left turns round at 450 600, asks about a hint; rightButton declines,
            // and leftButton shows the video ad, loads Tips and sets TIPSNUM to 1.
            game.Run("press turnLeftButton\npress turnLeftButton\ntap 450 600\ntap 360 800");
            game.Shows("alert = ETC/TIPSSELECT");
            game.Run("press rightButton");
            Assert.DoesNotContain("alert", game.Screen);
            game.Shows("baseLayer = Room/1S");
            game.Run("wait 0.5\ntap 450 600\ntap 360 800");
            string output = game.Run("press leftButton\nwait 0.5");
            Assert.Contains("ad: video", output);
            Assert.Contains("load: Tips", output);
            Assert.Equal(1, PlayerPrefs.GetInt("TIPSNUM"));
        }
    }

    [Fact]
    public void QuittingAndStartingAgainBringsBackTheGame() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Run("tap 150 700\ntap 360 850\npress goBackButton");
            // Restart quits, which writes the prefs file, so the bear close-up and the camera's
            // box come back.
            game.Restart();
            game.Resume();
            game.Shows("baseLayer = CloseUp/BEAR");
            game.Shows("itemBoxImage1 = ItemSmall/CAMERA");
        }
    }

    [Fact]
    public void TheGreenKeyOpensTheWayOut() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("GREENKEY=1", "DIRECTION=1W");
            game.Resume();
            // Until the green key is selected, the door at 360 700 plays locked and shows the
            // 1W_LOCKED overlay; with it the door opens after 2.5 s.
            Assert.Contains("sound: locked", game.Run("tap 360 700"));
            game.Shows("overLay10 = Room/1W_LOCKED");
            game.Press("GREENKEY");
            game.Run("tap 360 700\nwait 2.5");
            game.Shows("baseLayer = Room/1W_OPEN");
            game.Run("tap 360 700\nwait 1.5");
            // After 1.5 s the white mask is half opaque and 1.6 s later End loads; GREENKEY is
            // then 8 in the prefs.
            game.Shows("fadingMask = ETC/WHITE alpha 0.5");
            Assert.Contains("load: End", game.Run("wait 1.6"));
            Assert.Equal(8, PlayerPrefs.GetInt("GREENKEY"));
        }
    }

    [Fact]
    public void TheOpenDoorLeadsOutDuringTheOpeningFade() {
        using (Game game = new Game()) {
            game.ToMain();
            game.Saved("FLAG0=True", "DIRECTION=1W");
            // Unlike Resume's wait 5, this stops 3 s in, while the mask is still at alpha 0.75,
            // and the door tap still leads to End.
            game.Run("wait 1.2\ntap 360 600\nwait 3");
            game.Shows("fadingMask = ETC/WHITE alpha 0.75");
            Assert.Contains("load: End", game.Run("tap 360 700\nwait 3.1"));
        }
    }
}
