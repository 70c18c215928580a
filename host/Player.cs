// Does the engine's part: loads the scenes that Scenes builds, calls the scripts' messages, runs
// the frames and feeds them the taps, button presses and time of the typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player {
    string sceneName;

    // Reads the prefs file and loads Title.
    public Player(string prefsFile) {
        GameObject.all.Clear();
        MonoBehaviour.StopAllRoutines();
        Time.frameCount = 0;
        Input.tapped = false;
        SceneManager.pending = null;
        PlayerPrefs.Load(prefsFile);
        Load("Title");
        Show();
    }

    // Carries out one command and prints the screen; false once the game has quit.
    public bool Run(string line) {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) {
            return true;
        }
        if (words[0] == "tap" && words.Length == 3) {
            Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
            Input.tapped = true;
            Frame();
        } else if (words[0] == "press" && words.Length == 2) {
            GameObject target = GameObject.all.Find(o => o.name == words[1] && o.GetComponent<Button>() != null);
            if (target == null) {
                Console.WriteLine("no button " + words[1]);
            } else if (!target.activeSelf) {
                Console.WriteLine(words[1] + " is hidden");
            } else {
                target.GetComponent<Button>().onClick();
            }
            Frame();
        } else if (words[0] == "wait" && words.Length == 2) {
            for (int frames = (int)Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--) {
                Frame();
            }
        } else if (words[0] == "quit") {
            Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
            return false;
        } else {
            Console.WriteLine("unknown command: " + line + " (tap X Y, press NAME, wait S, quit)");
            return true;
        }
        Show();
        return true;
    }

    static float Number(string word) {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    // One frame: Update of the active objects, then the coroutines that are due, then a scene load.
    void Frame() {
        Time.frameCount++;
        foreach (GameObject o in GameObject.all.ToArray()) {
            if (o.activeSelf) {
                Send(o, "Update");
            }
        }
        MonoBehaviour.ResumeCoroutines();
        Input.tapped = false;
        if (SceneManager.pending != null) {
            string name = SceneManager.pending;
            SceneManager.pending = null;
            Load(name);
        }
    }

    void Load(string name) {
        Action build;
        if (!Scenes.builders.TryGetValue(name, out build)) {
            Console.WriteLine("load: " + name + " can't be loaded: no such scene");
            return;
        }
        Console.WriteLine("load: " + name);
        Broadcast("OnDestroy");
        GameObject.all.Clear();
        MonoBehaviour.StopAllRoutines();
        sceneName = name;
        build();
        Broadcast("Awake");
        Broadcast("Start");
    }

    static void Broadcast(string message) {
        foreach (GameObject o in GameObject.all.ToArray()) {
            Send(o, message);
        }
    }

    // Calls a message such as Update by name on each behaviour of the object, as the engine does.
    static void Send(GameObject o, string message) {
        foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>()) {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                method.Invoke(behaviour, null);
            }
        }
    }

    // Prints the scene, each active object that shows a sprite, and the active buttons.
    void Show() {
        Console.WriteLine("scene: " + sceneName);
        foreach (GameObject o in GameObject.all.Where(o => o.activeSelf)) {
            SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
            Image image = o.GetComponent<Image>();
            Sprite sprite = renderer != null ? renderer.sprite : image != null ? image.sprite : null;
            float alpha = renderer != null ? renderer.material.color.a : 1;
            if (sprite != null && alpha > 0) {
                Console.WriteLine(o.name + " = " + sprite.name + (alpha < 1 ? " alpha " + alpha.ToString("0.##", CultureInfo.InvariantCulture) : ""));
            }
        }
        Console.WriteLine("buttons:" + string.Concat(GameObject.all.Where(o => o.activeSelf && o.GetComponent<Button>() != null).Select(o => " " + o.name)));
    }
}
