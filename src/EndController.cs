/*
 * Runs the end-of-game scene: it finds the four sprite objects, loads their images, restores saved
 * settings and stores chapter 2 back. Returning from the Info scene shows the congratulations
 * screen at once. Otherwise a timed sequence plays: the door sound, the congratulations image
 * after 2 s, the theme, and then a 2 s fade-in of the return image 4 s later. The disabledUI flag
 * blocks input until that sequence ends. Afterwards a release inside the touch area or the
 * information button saves the settings and loads another scene after 0.5 s.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndController : MonoBehaviour
{
    Vector3 touchPos;

    private GameObject baseImage, endSceneImage, owImage, ow2Image;
    public bool disabledUI, japanMode, clearedFlag, fromInfo;
    public int chapterNum;
    float adjustWidth, adjustHeight;
    public float fadingAlpha;

    const float refWidth = 720f;
    const float refHeight = 1280f;

    public Scene endScene;
    public Button informationButton;

    AudioSource searchSound, closeDoorSound, themeSound;
    SpriteRenderer baseSprite, endSceneSprite, owSprite, ow2Sprite;

    Vector3 startPosition;

    TouchPoint allPos;

    float time;

    public float fadetime;

    private void Start()
    {
        baseImage = GameObject.Find("BASE");
        baseSprite = baseImage.GetComponent<SpriteRenderer>();
        owImage = GameObject.Find("OW");
        owSprite = owImage.GetComponent<SpriteRenderer>();
        ow2Image = GameObject.Find("OW2");
        ow2Sprite = ow2Image.GetComponent<SpriteRenderer>();
        endSceneImage = GameObject.Find("EndScene");
        endSceneSprite = endScene.GetComponent<SpriteRenderer>();

        baseSprite.sprite = Resources.Load<Sprite>("ETC/BROWN");
        endSceneSprite.sprite= Resources.Load<Sprite>("ETC/END0");
        owSprite.sprite = Resources.Load<Sprite>("ETC/END_TITLE");
        ow2Sprite.sprite = Resources.Load<Sprite>("ETC/RETURN");



        disabledUI = true;
        fadingAlpha = 0f;
        ow2Sprite.material.color = new Color(1f, 1f, 1f, 0f);

        SetSound();
        AdjustTouchPoint();
        SetPos();
        LoadData();

        // This overrides the chapter just read by LoadData, and SaveData stores it right away
        // together with the loaded fromInfo value.
        chapterNum = 2;
        SaveData();


        if (fromInfo)
        {
            disabledUI = false;
            // Only the in-memory flag is cleared here; the next SaveData call on an exit path
            // writes the false value.
            fromInfo = false;
            themeSound.Play();
            ow2Sprite.material.color = new Color(1f, 1f, 1f, 1f);
            owSprite.sprite = Resources.Load<Sprite>("ETC/CONGRATS");
        }
        else
        {
            StartCoroutine(ReturnFadeIn());
        }
    }

    private void Update()
    {
        // Input is read on button release, and it is ignored while disabledUI is set.
        if (Input.GetMouseButtonUp(0))
        {
            touchPos = Input.mousePosition;
            Debug.Log("X= " + touchPos.x + " Y= " + touchPos.y);
            if (!disabledUI) CheckAction();
        }
    }
    void Awake()
    {
    }

    private void OnApplicationQuit()
    {
        themeSound.Stop();
        SaveData();
    }

    public void CheckAction()
    {
        if (CheckTouchPos(allPos))
        {
            disabledUI = true;
            searchSound.Play();
            SaveData();
            StartCoroutine(GoTitle());
        }
    }
    IEnumerator GoTitle()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Title");
    }

    IEnumerator ReturnFadeIn()
    {
        closeDoorSound.Play();
        // Control returns to the caller while this waits, so Start ends before the congratulations
        // image appears.
        yield return new WaitForSeconds(2f);
        owSprite.sprite = Resources.Load<Sprite>("ETC/CONGRATS");
        themeSound.Play();
        yield return new WaitForSeconds(4f);

        ow2Sprite.sprite = Resources.Load<Sprite>("ETC/RETURN");

        fadetime = 2f;
        time = 0f;
        fadingAlpha = 0f;
        ow2Sprite.material.color = new Color(1f, 1f, 1f, fadingAlpha);
        // Alpha is time divided by fadetime, so after 1 s it is 0.5. The loop stops once it passes
        // 1, after about 2 s.
        while (fadingAlpha <= 1f)
        {
            time += Time.deltaTime;
            yield return new WaitForSeconds(Time.deltaTime);
            fadingAlpha = time/fadetime;
            ow2Sprite.material.color = new Color(1f, 1f, 1f, fadingAlpha);
        }
        // The last loop value can be slightly above 1, so it is set to exactly 1 before input is
        // allowed.
        ow2Sprite.material.color = new Color(1f, 1f, 1f, 1f);
        disabledUI = false;
    }


    bool CheckTouchPos(TouchPoint touchPoint)
    {
        // A null region becomes an empty zero box, so the strict comparisons below return false
        // for every touch.
        if (touchPoint == null) touchPoint = new TouchPoint(0f, 0f, 0f, 0f);
        touchPos = Input.mousePosition;
        AdjustTouchPoint();
        // Screen pixels are scaled into the 720x1280 reference space before the comparison. On a
        // 1080x1920 screen a release at y=1800 maps to 1200, which is above 1160, so it is
        // rejected.
        if (touchPos.y * adjustHeight > touchPoint.startPoint.y &&
            touchPos.y * adjustHeight < touchPoint.endPoint.y &&
            touchPos.x * adjustWidth > touchPoint.startPoint.x &&
            touchPos.x * adjustWidth < touchPoint.endPoint.x)
        {

            return true;
        }
        return false;
    }
    
    void AdjustTouchPoint()
    {
        int width = Screen.width;
        int height = Screen.height;

        // These factors are recomputed on each check, so a change in resolution is picked up.
        adjustWidth = refWidth / width;
        adjustHeight = refHeight / height;
    }


    bool StrToBool(string str)
    {
        // This matches the text that bool.ToString writes in SaveData, and any other value gives
        // false.
        if (str == "True") return true;
        return false;
    }


    public void OnInformationButtonClicked()
    {
        if (disabledUI) return;
        searchSound.Play();
        SaveData();
        StartCoroutine(GoInfo());
    }
    IEnumerator GoInfo()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Info");
    }


    public void LoadData()
    {
        // A key that was never saved reads as 0, but Start replaces that value with 2.
        chapterNum = PlayerPrefs.GetInt("CHAPTERNUM");
        japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
        fromInfo = StrToBool(PlayerPrefs.GetString("FROMINFO"));
    }
    public void SaveData()
    {
        PlayerPrefs.SetInt("CHAPTERNUM", chapterNum);
        PlayerPrefs.SetString("JAPANMODE", japanMode.ToString());
        PlayerPrefs.SetString("FROMINFO", fromInfo.ToString());
    }


    void SetSound()
    {
        AudioSource[] sound = GetComponents<AudioSource>();
        // The three sounds are taken by their order among this object's AudioSource components, so
        // at least three must be attached.
        searchSound = sound[0];
        closeDoorSound = sound[1];
        themeSound = sound[2];
    }
    void SetPos()
    {
        // The region covers the full reference width and stops 120 units below the top of the 1280
        // reference height.
        allPos = new TouchPoint(0f, 0f, refWidth, 1160f);
    }
}
