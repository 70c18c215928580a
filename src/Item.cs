using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Inspector-set item record; itemStatus uses the numeric codes listed below.
/// </summary>
public class Item : MonoBehaviour {
    public string itemName;//Name
    public int itemStatus;//0… Don't exist 1… Have 2… Get 3… NOT FOUND 4… Get but can't Have
    public Sprite itemImageSmall;//Image
}
