using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ItemBox : MonoBehaviour {
    //Judge this image was previously selected
    public bool isSelected = false;

    //Image
    public string itemName;
    private Image ItemBoxImage;

    //Status Image
    public Sprite normalBox;
    public Sprite selectedBox;


    // Use this for initialization
    void Start() {
        // Cached once; Update assumes an Image is on the same object.
        ItemBoxImage = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update() {
        // The sprite is reapplied every frame from isSelected, so other code only needs to flip
        // the flag.
        if (isSelected) {
            ItemBoxImage.sprite = selectedBox;
        } else {
            ItemBoxImage.sprite = normalBox;
        }
    }
}
