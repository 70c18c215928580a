/*
 * Runs the title screen. A snow overlay's alpha swings between 1 and 0 in 4 s ramps, a language
 * picker appears when chapterNum is 0, and a tap in the main field starts the game. Start loads
 * PlayerPrefs, turns chapter 2 into 0, clears fromInfo, sets entryFlag true, and saves
 * immediately. stopTouch gates all input. OpeningProcedure locks it for 1 s after the title or
 * language choice. A game-start tap locks it for good while LoadingGame swaps in the loading
 * sprite and loads Main. Taps are scaled to the 720×1280 reference space and matched against
 * TouchPoint rectangles.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleController : MonoBehaviour {
    //Screen touch detection
    private Vector3 touchPos;


    //REFERENCE RESOLUTION_720*1280
    private float adjustWidth;
    private float adjustHeight;

    //Sound
    private AudioSource searchSound;
    private AudioSource themeSound;

    //Base image
    private GameObject baseImage;
    private GameObject owImage;
    private GameObject ow2Image;
    private GameObject languageImage;

    //Controll scene display
    private SpriteRenderer baseSprite;
    private SpriteRenderer owSprite;
    private SpriteRenderer ow2Sprite;
    private SpriteRenderer languageSprite;

    /// <summary>
    /// Only 0 and 2 matter here: 2 is cleared to 0, and 0 opens the language picker.
    /// </summary>
    public int chapterNum;//0…一度も動いていない 2…End時 それ以外
    public bool japanMode;//Normal or Japan Version
    public bool fromInfo;//From Info Status
    /// <summary>
    /// Start sets this to true before its first save, whatever value was loaded.
    /// </summary>
    public bool entryFlag;//すでに見ていたらfalse

    /// <summary>
    /// When true, it blocks both Update's tap handling and CheckAction.
    /// </summary>
    public bool stopTouch;
    public bool nowLanguage;
    private const float refWidth = 720;
    private const float refHeight = 1280;
    /// <summary>
    /// Recomputed every frame as time / 4 and used as the snow overlay's alpha.
    /// </summary>
    public float flickerAlpha;
    public float fadingAlpha;

    //フラッタリング
    public bool flicker;
    public bool flickerOn;
    /// <summary>
    /// Starts at 4 so the first frame's alpha is close to 1 and then begins fading.
    /// </summary>
    float time;
    public float fadetime;

    //Touch Point
    TouchPoint allPos;
    TouchPoint japanesePos;
    TouchPoint englishPos;

    void Start() {
        //Set Base Image
        baseImage = GameObject.Find("BASE");
        baseSprite = baseImage.GetComponent<SpriteRenderer>();
        owImage = GameObject.Find("OW");
        owSprite = owImage.GetComponent<SpriteRenderer>();
        ow2Image = GameObject.Find("OW2");
        ow2Sprite = ow2Image.GetComponent<SpriteRenderer>();
        languageImage = GameObject.Find("LANGUAGE");
        languageSprite = languageImage.GetComponent<SpriteRenderer>();

        //スプライト
        baseSprite.sprite = Resources.Load<Sprite>("ETC/TITLE_IMAGE");
        owSprite.sprite = Resources.Load<Sprite>("ETC/SNOW");
        // OW2 stays empty until LoadingGame puts the loading sprite on it.
        ow2Sprite.sprite = null;

        //画像達を透明に
        owSprite.material.color = new Color(1, 1, 1, 0);

        //Set Sound
        SetSound();

        //Adjust Touch Position
        AdjustTouchPoint();

        //Set Touch Point
        SetPos();

        //言語情報を取得する
        LoadData();

        // A fromInfo set elsewhere is cleared and written back by the SaveData at the end of
        // Start.
        fromInfo = false;

        //Set fade alpha is zero
        fadingAlpha = 1.0f;
        flickerAlpha = 0;
        time = 4.0f;
        flicker = true;

        //Start Theme
        themeSound.Play();

        //ENDを見た場合はまた0に戻しておく
        if (chapterNum == 2) {
            // Clearing first lets the check below treat chapter 2 like 0, so the picker shows and
            // 0 is saved.
            chapterNum = 0;
        }

        //言語設定(startedでない場合)
        if (chapterNum == 0) {
            SelectLanguage();
        } else {
            languageSprite.sprite = null;
            // Returning players skip the picker, but taps are still blocked for 1 s.
            StartCoroutine(OpeningProcedure());
        }

        //初めてかどうか装っておく
        entryFlag = true;

        //データを保存
        SaveData();
    }

    //言語を選択する
    void SelectLanguage() {
        nowLanguage = true;
        languageImage.gameObject.SetActive(true);
        languageSprite.sprite = Resources.Load<Sprite>("ETC/SELECTLANGUAGE");
    }

    //英語か日本語を選択したら
    void CloseLanguage() {
        nowLanguage = false;
        languageImage.gameObject.SetActive(false);
        languageSprite.sprite = null;
        SetDisplay();
        StartCoroutine(OpeningProcedure());
    }

    // Update is called once per frame
    void Update() {

        //SNOW FLICKERING
        if (flicker) {
            // For example, time 2 gives alpha 0.5. Once alpha reaches 0 the branch flips, and time
            // climbs back toward 4.
            time -= Time.deltaTime;
            flickerAlpha = time / 4f;
            owSprite.material.color = new Color(1, 1, 1, flickerAlpha);
            if (flickerAlpha <= 0) {
                flicker = false;
            }

        } else {
            time += Time.deltaTime;
            flickerAlpha = time / 4f;
            owSprite.material.color = new Color(1, 1, 1, flickerAlpha);
            if (flickerAlpha >= 1) {
                flicker = true;
            }
        }

        // The snow animation above keeps running even while taps are locked.
        if (stopTouch) {
            return;
        }

        //クリック判定
        if (Input.GetMouseButtonUp(0)) {
            //クリックされたら座標を取得
            touchPos = Input.mousePosition;
            Debug.Log("X= " + touchPos.x + " Y= " + touchPos.y);

            //Judged where was crecked
            CheckAction();
        }
    }

    private void OnApplicationQuit() {
        themeSound.Stop();
        SaveData();
    }






    public void SetDisplay() {
    }





    public void CheckAction() {
        if (stopTouch) {
            return;
        }

        //言語選択画面
        if (nowLanguage) {
            // The Japanese band is the upper one (y 740–920) and English the lower (y 420–600). A
            // tap anywhere else leaves the picker open.
            if (CheckTouchPos(japanesePos)) {
                searchSound.Play();
                japanMode = true;
                // Saved before the picker closes, so the choice persists even if the game quits
                // before reaching Main.
                SaveData();
                CloseLanguage();
                return;
            } else if (CheckTouchPos(englishPos)) {
                searchSound.Play();
                japanMode = false;
                SaveData();
                CloseLanguage();
                return;
            }

        //通常
        } else {
            // allPos spans the full width and y 0–1160, which leaves out the top 120 reference
            // units.
            if (CheckTouchPos(allPos)) {
                searchSound.Play();
                // Taps stay locked from here. Waits 1 s, puts the loading sprite on OW2, waits
                // 0.5 s more, saves, then loads Main.
                stopTouch = true;
                StartCoroutine(LoadingGame());
            }
        }
    }



    /// <summary>
    /// Also keeps the tap that picked a language from immediately starting the game, since the lock
    /// is set synchronously.
    /// </summary>
    IEnumerator OpeningProcedure() {
        stopTouch = true;
        yield return new WaitForSeconds(1);
        stopTouch = false;
    }

    IEnumerator LoadingGame() {
        yield return new WaitForSeconds(1);
        SetDisplay();

        owSprite.sprite = null;
        ow2Sprite.sprite = Resources.Load<Sprite>("ETC/LOADING");

        yield return new WaitForSeconds(0.5f);
        SaveData();
        SceneManager.LoadScene("Main");
    }

    IEnumerator delayFalse() {
        yield return new WaitForSeconds(0.5f);
        stopTouch = false;
    }

    //保存データを取得するメソッド
    private void LoadData() {
        chapterNum = PlayerPrefs.GetInt("CHAPTERNUM");
        japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
        fromInfo = StrToBool(PlayerPrefs.GetString("FROMINFO"));
        // A missing ENTRYFLAG reads false, although Start then overwrites it.
        entryFlag = StrToBool(PlayerPrefs.GetString("ENTRYFLAG"));
    }
    private void SaveData() {
        PlayerPrefs.SetInt("CHAPTERNUM", chapterNum);
        PlayerPrefs.SetString("JAPANMODE", japanMode.ToString());
        PlayerPrefs.SetString("FROMINFO", fromInfo.ToString());
        PlayerPrefs.SetString("ENTRYFLAG", entryFlag.ToString());



    }



    //Check Touch Position
    bool CheckTouchPos(TouchPoint touchPoint) {
        if (touchPoint == null) {
            // A null zone becomes zero-size, and the strict comparisons below mean it never
            // matches.
            touchPoint = new TouchPoint(0, 0, 0, 0);

        }

        //クリック判定
        touchPos = Input.mousePosition;

        //ADJUST TOUCH POSITION*重要*
        AdjustTouchPoint();

        // On a 720×1280 screen the scale is 1, so a tap at (360, 800) lands inside japanesePos.
        if (touchPos.y * adjustHeight > touchPoint.startPoint.y && touchPos.y * adjustHeight < touchPoint.endPoint.y && touchPos.x * adjustWidth > touchPoint.startPoint.x && touchPos.x * adjustWidth < touchPoint.endPoint.x) {
            //CLICKED
            return true;
        }
        return false;
    }

    //ADJUST TOUCH POSITION*REFERENCE RESOLUTION=720*1280
    void AdjustTouchPoint() {
        //Get Screen size
        int devWidth = Screen.width;
        int devHeight = Screen.height;
        adjustWidth = refWidth / devWidth;
        adjustHeight = refHeight / devHeight;
    }

    //strをbool表現に変換するメソッド
    bool StrToBool(string str) {
        if (str == "True") {
            return true;
        } else {
            return false;
        }
    }


    //Get sound componet
    void SetSound() {
        AudioSource[] sources = GetComponents<AudioSource>();
        // Needs at least two AudioSources: index 0 is the tap sound and index 1 the theme that
        // Start plays.
        searchSound = sources[0];
        themeSound = sources[1];
    }

    //タッチ可能範囲の参照解像度を720*1280とし、範囲を決めるメソッド
    void SetPos() {
        //位置を計算する
        allPos = new TouchPoint(0, 0, refWidth, 1160);
        // With y measured upward, the English band sits below the Japanese one on screen.
        englishPos = new TouchPoint(100, 420, 620, 600);
        japanesePos = new TouchPoint(100, 740, 620, 920);
    }
}
