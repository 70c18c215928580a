/*
 * A Unity component pairing a name string with a sprite.
 */
using UnityEngine;

public class Scene : MonoBehaviour {
    public string sceneName;
    public Sprite sceneImage;
}
