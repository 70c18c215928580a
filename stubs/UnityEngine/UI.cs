// Stand-in for Unity's UI and scene manager (Unity is not rebuilt): an Image holds a sprite, a
// Button holds the click that the host wires and presses, and LoadScene asks the host for a scene.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems {
    public class UIBehaviour : MonoBehaviour {
    }
}

namespace UnityEngine.UI {
    public class Image : UIBehaviour {
        public Sprite sprite;
    }

    public class Button : UIBehaviour {
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        // The scene that the host builds at the end of this frame.
        public static string pending;

        public static void LoadScene(string sceneName) {
            pending = sceneName;
        }
    }
}
