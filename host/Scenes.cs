// Builds each scene's objects in code, as the engine would load them from the scene files: what
// each controller finds by name or reads from its inspector fields, and nothing more. There is no
// art: every sprite is a blank placeholder named by its path.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder only makes GameObjects, which their constructor adds to GameObject.all in order;
/// Player.Load clears that list and the coroutines before calling one and broadcasts Awake and
/// Start after it, so a builder wires fields but sends no messages.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Keys are the names given to SceneManager.LoadScene; a name missing here makes Player.Load
    /// print that it can't be loaded and keep the running scene.
    /// </summary>
    public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> {
        { "Title", BuildTitle },
        { "Main", BuildMain },
        { "Info", BuildInfo },
        { "Tips", BuildTips },
        { "End", BuildEnd },
    };

    static void BuildTitle() {
        // Plain views with no sprite yet: Show prints one only once a sprite is set, and
        // GameObject.Find reaches it by this name while it is active.
        Views<SpriteRenderer>("BASE", "OW", "OW2", "LANGUAGE");
        Controller<TitleController>("search", "theme");
    }

    static void BuildInfo() {
        Views<SpriteRenderer>("BASE");
        InfoController info = Controller<InfoController>("search");
        // InfoTests expects this id in the printed line "ad: interstitial info-interstitial".
        info.adUnitId = "info-interstitial";
        info.alert = View<Image>("alert");
        Buttons(info, "leftButton", "rightButton", "homeButton", "returnButton");
    }

    static void BuildTips() {
        Views<SpriteRenderer>("BASE");
        Buttons(Controller<TipsController>("search"), "returnButton");
    }

    static void BuildEnd() {
        Views<SpriteRenderer>("BASE", "OW", "OW2");
        EndController end = Controller<EndController>("search", "closeDoor", "theme");
        end.endScene = View<SpriteRenderer>("EndScene");
        Buttons(end, "informationButton");
    }

    static void BuildMain() {
        // A played source prints "sound: " and its name, which the tests match, such as sound:
        // getItem or sound: wind.
        GameController game = Controller<GameController>("search", "getItem", "click", "unlock", "unlock2", "locked", "drop", "theme", "camera", "doorClose", "bearVoice", "wind", "move", "mimicOpen", "eyeOpen", "dig", "sceneChange", "pong", "drawer", "drink", "shelfOpen", "water", "break", "fire", "birdSing", "screw", "scissor");
        game.currentScene = new GameObject("currentScene").AddComponent<SceneLayers>();
        // Every public field of SceneLayers typed Scene gets a SpriteRenderer view named after the
        // field, so the names Show prints, such as baseLayer or overLay11, are field names, and a
        // new layer field is built with no change here.
        foreach (var layer in typeof(SceneLayers).GetFields().Where(field => field.FieldType == typeof(Scene))) {
            layer.SetValue(game.currentScene, View<SpriteRenderer>(layer.Name));
        }
        game.fadingMask = View<SpriteRenderer>("fadingMask");
        game.alert = View<Image>("alert");
        Buttons(game, "turnRightButton", "turnLeftButton", "goBackButton", "informationButton", "leftButton", "rightButton");
        // GameController needs fields itemBox1 to itemBox7 and itemBoxImage1 to itemBoxImage7:
        // GetField gives null for a missing one and SetValue then throws; each image object shows
        // nothing until its sprite is set.
        for (int n = 1; n <= 7; n++) {
            ItemBox box = new GameObject("itemBox" + n).AddComponent<ItemBox>();
            box.normalBox = Resources.Load<Sprite>("ETC/ITEMBOX");
            box.selectedBox = Resources.Load<Sprite>("ETC/ITEMBOX_SELECTED");
            box.gameObject.AddComponent<Image>().sprite = box.normalBox;
            box.gameObject.AddComponent<Button>().onClick = Click(game, "OnItemBox" + n + "Clicked");
            typeof(GameController).GetField("itemBox" + n).SetValue(game, box);
            typeof(GameController).GetField("itemBoxImage" + n).SetValue(game, new GameObject("itemBoxImage" + n).AddComponent<Image>());
        }
        string[] items = { "AX", "BAKED_FISH", "BAMBOO", "BAMBOOLINE", "BOTTLE", "BOTTLE2", "CAMERA", "CUBE", "FIREWOOD", "FISH", "FISH_SKEWER", "GREENKEY", "LADDER", "LINE", "MATCH", "NAIL", "ORANGEKEY", "PLIERS", "REDKEY", "SCISSOR", "SCOOP", "SKEWER", "TACKLE", "TRASH", "ORANGE" };
        // game.item[i] is the item named items[i], so item[6] is CAMERA; each small sprite is
        // named ItemSmall/ and the name, which Game.Press and Game.Boxes match.
        game.item = items.Select(name => MakeItem(name, Resources.Load<Sprite>("ItemSmall/" + name))).ToArray();
        game.blankItem = MakeItem("BLANK", null);
        game.leftArrow = MakeItem("LeftArrow", Resources.Load<Sprite>("ETC/LEFTARROW"));
        game.rightArrow = MakeItem("RightArrow", Resources.Load<Sprite>("ETC/RIGHTARROW"));
        game.ownItem = new Item[12];
        game.photo1 = new string[11];
        game.photo2 = new string[11];
        game.photo3 = new string[11];
        game.photo4 = new string[11];
        game.photo5 = new string[11];
        game.hatColor = new[] { 0, 0, 1, 2, 3 };
        game.directionName = "1N";
        game.sceneName = game.sceneStock1 = game.sceneStock2 = game.sceneStock3 = game.sceneStock4 = "BLANK";
        game.MEDIA_ID = "main-video";
    }

    // The controller's object, with its AudioSources in the order that its SetSound reads them.
    static T Controller<T>(params string[] sounds) where T : MonoBehaviour, new() {
        GameObject o = new GameObject(typeof(T).Name);
        // The object is named after the type, and each AudioSource's own name is set rather than
        // the object's, since AudioSource.Play prints the component's name.
        T controller = o.AddComponent<T>();
        foreach (string sound in sounds) {
            o.AddComponent<AudioSource>().name = sound;
        }
        return controller;
    }

    static void Views<T>(params string[] names) where T : Component, new() {
        foreach (string name in names) {
            new GameObject(name).AddComponent<T>();
        }
    }

    // A Scene object that shows its sprite through a T, a SpriteRenderer or an Image.
    static Scene View<T>(string name) where T : Component, new() {
        Scene scene = new GameObject(name).AddComponent<Scene>();
        scene.sceneName = name;
        scene.gameObject.AddComponent<T>();
        return scene;
    }

    // Each button, with an Image, is wired to the controller's On...Clicked of the field's name.
    static void Buttons(MonoBehaviour controller, params string[] names) {
        foreach (string name in names) {
            GameObject o = new GameObject(name);
            o.AddComponent<Image>();
            Button button = o.AddComponent<Button>();
            // For example leftButton is wired to OnLeftButtonClicked and stored in the public
            // leftButton field; CreateDelegate throws if no such method binds to Action, and
            // GetField finds only public fields.
            button.onClick = Click(controller, "On" + char.ToUpper(name[0]) + name.Substring(1) + "Clicked");
            controller.GetType().GetField(name).SetValue(controller, button);
        }
    }

    static Action Click(MonoBehaviour controller, string method) {
        // Bound to this controller instance, so a press calls it on the scene's live controller.
        return (Action)Delegate.CreateDelegate(typeof(Action), controller, method);
    }

    static Item MakeItem(string name, Sprite small) {
        // Items are objects of the scene, so the next Load clears them with the rest.
        Item item = new GameObject(name).AddComponent<Item>();
        item.itemName = name;
        item.itemImageSmall = small;
        return item;
    }
}
