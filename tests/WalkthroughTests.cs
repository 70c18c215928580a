using Xunit;

// Job 5, the puzzles: the whole game played from a first run through every lock and item use to
// the End, by the taps and presses that a player makes.
public class WalkthroughTests {
    [Fact]
    public void EveryPuzzleLeadsToTheEnd() {
        using (Game game = new Game()) {
            game.ToMain();
            // The orange from the tree goes to the bear, then the camera is taken from it.
            game.Run("tap 600 800\ntap 530 600\npress goBackButton\npress goBackButton\ntap 150 700");
            game.Press("ORANGE");
            Assert.Contains("sound: drop", game.Run("tap 360 600\nwait 1.2"));
            game.Shows("overLay1 = CloseUp/BEAR_HINT1");
            game.Run("tap 360 850\npress goBackButton\npress goBackButton");
            // The first mimic: L, R, L, L, R, R, L; then the scoop.
            game.Run("press turnRightButton\ntap 500 600");
            game.Run("tap 170 970\ntap 540 970\ntap 170 970\ntap 170 970\ntap 540 970\ntap 540 970\ntap 170 970\nwait 3");
            game.Shows("baseLayer = CloseUp/MIMIC_OPEN_SCOOP");
            game.Run("tap 200 850\npress goBackButton");
            // The scoop digs the pond, then the mimic, which uses it up; the mimic's side is seen.
            game.Run("tap 260 600");
            game.Press("SCOOP");
            game.Run("tap 360 450\nwait 4.5\npress goBackButton\ntap 500 600\nwait 4");
            game.Shows("baseLayer = Room/1E_DIG");
            Assert.DoesNotContain("ItemSmall/SCOOP", game.Screen);
            game.Run("tap 500 600\ntap 100 650\npress goBackButton\npress goBackButton");
            // The hats: red, blue, green, purple; the orange key under hat 3 opens the igloo.
            game.Run("press turnRightButton\ntap 90 800\ntap 450 800\ntap 270 820\ntap 630 800\ntap 450 800\ntap 630 800\nwait 3");
            game.Shows("baseLayer = Room/1S_FALLENHAT");
            game.Run("tap 450 600\ntap 450 600\npress goBackButton\npress turnRightButton\npress turnRightButton\ntap 360 600");
            game.Press("ORANGEKEY");
            game.Run("tap 360 700\nwait 2.5");
            game.Shows("baseLayer = Room/1N_OPEN");
            Assert.Contains("sound: theme", game.Run("tap 360 600\nwait 1.5"));
            game.Shows("baseLayer = Room/2N");
            // Drawer 1: on1, on2, on1, on2, on2, on1, for the scissors.
            game.Run("press turnLeftButton\ntap 360 700\ntap 360 1040");
            game.Run("tap 200 870\ntap 510 870\ntap 200 870\ntap 510 870\ntap 510 870\ntap 200 870\nwait 2.5");
            game.Shows("baseLayer = CloseUp/DRAWER1_OPEN_SCISSOR");
            game.Run("tap 360 900\npress goBackButton\npress goBackButton\ntap 360 860");
            // Drawer 2: on2, on1, on2, on1, on1, on2, on3, on2, for the bottle.
            game.Run("tap 360 870\ntap 140 870\ntap 360 870\ntap 140 870\ntap 140 870\ntap 360 870\ntap 580 870\ntap 360 870\nwait 2.5");
            game.Shows("baseLayer = CloseUp/DRAWER2_OPEN_BOTTLE");
            game.Run("tap 360 900\npress goBackButton\npress goBackButton\npress goBackButton");
            // The scissors cut the line from the lamp; the trash; the bottle opens; the bamboo.
            game.Press("SCISSOR");
            game.Run("tap 140 700\nwait 1.5\npress goBackButton\ntap 545 565\ntap 375 835\npress goBackButton\npress goBackButton");
            game.Press("BOTTLE");
            game.Press("BOTTLE");
            game.Run("tap 360 800\npress goBackButton\npress turnLeftButton\ntap 90 900\npress goBackButton");
            game.Press("BAMBOO");
            game.Press("BAMBOO");
            game.Press("LINE");
            Assert.Contains("overLay1 = Item/BAMBOOLINE", game.Run("tap 360 800"));
            // The sake cups: 1, 2, 3, 1, 3, 2, for the red key, which opens the ladder's lock.
            game.Run("press goBackButton\npress turnLeftButton\npress turnLeftButton\ntap 360 685");
            game.Press("BOTTLE2");
            game.Run("tap 360 500\ntap 270 700\ntap 470 770\ntap 550 930\ntap 270 700\ntap 550 930\ntap 470 770\nwait 2");
            game.Shows("baseLayer = CloseUp/CHOCO_KEY");
            game.Run("tap 550 1065\npress goBackButton\npress goBackButton\npress turnRightButton\ntap 360 1060");
            game.Press("REDKEY");
            game.Run("tap 360 855\nwait 2\npress goBackButton");
            game.Shows("itemBoxImage3 = ItemSmall/LADDER");
            // Down through the exit: the ladder goes on the tree, and the cube lies on its top.
            game.Run("press turnRightButton\ntap 360 600\nwait 1.5\npress turnRightButton\npress turnRightButton\ntap 600 800");
            game.Press("LADDER");
            game.Run("tap 360 600");
            game.Shows("baseLayer = CloseUp/TREE_LADDER_NAIL");
            game.Run("tap 360 1100\ntap 330 900\npress goBackButton\npress goBackButton\npress goBackButton");
            game.Shows("baseLayer = Room/1N_LADDER");
            // The frame's dials 3, 1, 4, 2 with the cube, for the pliers; they pull the nail.
            game.Run("tap 360 600\nwait 1.5\npress turnLeftButton\ntap 360 1000");
            game.Run("tap 250 950\ntap 250 950\ntap 250 950\ntap 470 950\ntap 360 840\ntap 360 840\ntap 360 840\ntap 360 840\ntap 360 700\ntap 360 700");
            game.Shows("overLay3 = CloseUp/FRAME2_4");
            game.Press("CUBE");
            game.Run("tap 200 600\nwait 2.5");
            game.Shows("baseLayer = CloseUp/FRAME_OPEN_PLIERS");
            game.Run("tap 360 800\npress goBackButton\npress goBackButton\npress turnLeftButton\ntap 360 600\nwait 1.5");
            game.Run("press turnRightButton\npress turnRightButton\ntap 600 800");
            game.Press("PLIERS");
            game.Run("tap 515 700\nwait 1.5\npress goBackButton\npress goBackButton");
            game.Press("BAMBOOLINE");
            game.Press("BAMBOOLINE");
            game.Press("NAIL");
            Assert.Contains("overLay1 = Item/TACKLE", game.Run("tap 360 800"));
            // The tackle in the dug pond gives the fish; the skewer from the ground goes through it.
            game.Run("press goBackButton\npress turnRightButton\ntap 260 600");
            game.Press("TACKLE");
            game.Run("tap 230 600\nwait 2\npress goBackButton\npress goBackButton\npress turnRightButton\npress turnRightButton");
            game.Run("tap 595 600\ntap 350 800\npress goBackButton\npress goBackButton");
            game.Press("FISH");
            game.Press("FISH");
            game.Press("SKEWER");
            Assert.Contains("overLay1 = Item/FISH_SKEWER", game.Run("tap 360 800"));
            // The bear upstairs gives the match for a look at the fish.
            game.Run("press goBackButton\npress turnRightButton\ntap 360 600\nwait 1.5");
            game.Press("FISH_SKEWER");
            game.Run("tap 360 850\nwait 4");
            game.Shows("baseLayer = CloseUp/CHOCO_MATCH");
            game.Run("tap 550 1065\npress goBackButton\npress goBackButton");
            // Drawer 3, once the match is out: on1, on4, on2, on1, on3, on4, for the ax.
            game.Run("press turnLeftButton\ntap 360 700\ntap 360 680");
            game.Run("tap 220 1050\ntap 220 800\ntap 500 1050\ntap 220 1050\ntap 500 800\ntap 220 800\nwait 2.5");
            game.Shows("baseLayer = CloseUp/DRAWER3_OPEN_AX");
            game.Run("tap 360 900\npress goBackButton\npress goBackButton\npress goBackButton");
            // The ax cuts the tree for firewood.
            game.Run("press turnLeftButton\ntap 360 600\nwait 1.5\npress turnRightButton\npress turnRightButton\ntap 600 800");
            game.Press("AX");
            game.Run("tap 360 800\nwait 2\npress goBackButton");
            game.Shows("baseLayer = Room/1N_CUT");
            // The bonfire: firewood, trash, the match, then the fish, which bakes.
            game.Run("tap 360 600\nwait 1.5\npress turnRightButton\ntap 360 600");
            foreach (string item in new[] { "FIREWOOD", "TRASH", "MATCH", "FISH_SKEWER" }) {
                game.Press(item);
                game.Run("tap 360 800");
            }
            game.Run("wait 4.5");
            game.Shows("baseLayer = CloseUp/BONFIRE_BAKEDFISH");
            game.Run("tap 600 950\npress goBackButton\npress goBackButton\npress turnLeftButton");
            game.Press("BAKED_FISH");
            game.Run("tap 360 850\nwait 2");
            game.Shows("overLay1 = Room/2N_BEAR_HINT3");
            // The dug mimic: L, R, L, R, L, L, R, for the green key, which opens the door out.
            game.Run("press turnLeftButton\npress turnLeftButton\ntap 360 600\nwait 1.5\npress turnLeftButton\ntap 500 600");
            game.Run("tap 170 970\ntap 540 970\ntap 170 970\ntap 540 970\ntap 170 970\ntap 170 970\ntap 540 970\nwait 3");
            game.Shows("baseLayer = CloseUp/MIMIC_DIG_OPEN_KEY");
            game.Run("tap 360 840\npress goBackButton\npress turnLeftButton\npress turnLeftButton");
            game.Press("GREENKEY");
            game.Run("tap 360 700\nwait 2.5");
            game.Shows("baseLayer = Room/1W_OPEN");
            Assert.Contains("load: End", game.Run("tap 360 700\nwait 3.5"));
        }
    }
}
