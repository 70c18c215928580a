/*
 * Runs an info screen with two views: a cover page with reset, language and privacy tap zones, and
 * a reset confirmation alert with Yes and No buttons. Update catches each mouse release, and
 * CheckAction scales it from device pixels into the 720×1280 reference space and matches it
 * against TouchPoint rectangles. chapterNum, japanMode and fromInfo are read from PlayerPrefs in
 * Start and written back by SaveData before each scene change and on quit. Awake requests an
 * interstitial ad. The home, return and Yes paths show that ad if it has loaded, then swap in the
 * loading sprite and load the next scene after 0.5 s.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class InfoController : MonoBehaviour {

    //INTERSTITIAL
    private InterstitialAd interstitial;
    private AdRequest request;
    /// <summary>
    /// Set by HandleAdClosed. It tells RequestInterstitial to destroy the closed ad before creating
    /// a replacement.
    /// </summary>
    bool is_close_interstitial;
    public string adUnitId;

    //Screen touch detection
    private Vector3 touchPos;

    //Base image
    private GameObject baseImage;

    /// <summary>
    /// Selects the _J sprite variants. It is stored under JAPANMODE as the text True or False.
    /// </summary>
    public bool japanMode;//Normal or Japan Version

    /// <summary>
    /// True while the reset alert is up and for 0.5 s after it closes. CheckAction and the home and
    /// return handlers ignore input during that time.
    /// </summary>
    public bool disabledUI;//Is script deleted?


    /// <summary>
    /// Loaded from CHAPTERNUM. A value of 2 sends the return button to End, 0 suppresses the ad in
    /// GoTitle, and the reset's Yes writes 0.
    /// </summary>
    public int chapterNum;
    /// <summary>
    /// Holds COVER or RESET. It selects what SetScene draws and whether CheckAction tests tap
    /// zones.
    /// </summary>
    public int infoMode;

    //REFERENCE RESOLUTION_720*1280
    private float adjustWidth;
    /// <summary>
    /// These are reference-to-device scale factors, refreshed before each hit test. For example, a
    /// 1080-wide screen gives 720/1080 ≈ 0.667.
    /// </summary>
    private float adjustHeight;

    //Controll scene display
    private SpriteRenderer baseSprite;

    //This scene Controll
    public Scene alert;

    //Button
    public Button leftButton;
    public Button rightButton;
    public Button homeButton;
    public Button returnButton;
    private Image leftButtonImage;
    private Image rightButtonImage;
    private Image alertImage;

    private const float refWidth = 720;
    private const float refHeight = 1280;

    private const int COVER = 0;
    private const int RESET = 1;
    /// <summary>
    /// Set true only on the way to End or Intro. Every other path saves it back unchanged.
    /// </summary>
    public bool fromInfo;

    //Sound
    private AudioSource searchSound;

    //Touch Point
    TouchPoint allPos;
    TouchPoint resetPos;
    TouchPoint languagePos;
    TouchPoint privacyPos;

    // Use this for initialization
    void Start() {
        //Set Base Image
        baseImage = GameObject.Find("BASE");
        // A scene without an object named BASE makes Find return null, and this line then throws.
        baseSprite = baseImage.GetComponent<SpriteRenderer>();


        //Ovrride each button image
        leftButtonImage = leftButton.GetComponent<Image>();
        rightButtonImage = rightButton.GetComponent<Image>();
        // alert is a Scene component, so its GameObject must also carry an Image for the alert
        // sprite.
        alertImage = alert.GetComponent<Image>();

        //Button Enable
        homeButton.gameObject.SetActive(true);
        returnButton.gameObject.SetActive(true);

        //SOUNDの設定を行う
        SetSound();

        //ADJUST TOUCH POSITION*REFERENCE RESOLUTION=720*1280
        AdjustTouchPoint();

        //Set Touch Point
        SetPos();

        //処理中の再生
        LoadData();

        //SET SCENE
        SetScene();
    }

    // Update is called once per frame
    void Update() {
        //クリック判定
        if (Input.GetMouseButtonUp(0)) {
            //クリックされたら座標を取得
            touchPos = Input.mousePosition;
            Debug.Log("X= " + touchPos.x + " Y= " + touchPos.y);


            //Judged where was crecked
            CheckAction();
        }
    }

    private void Awake() {
        // Awake runs before Start, so adUnitId must already hold its serialized value when the ad
        // is requested.
        RequestInterstitial();
    }

    private void OnApplicationQuit() {
        //強制終了の場合
        SaveData();
    }

    // Leaving the screen releases this visit's ad; the next visit's Awake requests a new one.
    private void OnDestroy() {
        interstitial.Destroy();
    }

    public void RequestInterstitial() {
        // Only an ad whose close event has fired is destroyed here; any other ad in the field is
        // simply overwritten.
        if (is_close_interstitial) {
            interstitial.Destroy();
        }

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        this.request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(this.request);

        // The handler only sets is_close_interstitial; it reloads nothing.
        this.interstitial.OnAdClosed += HandleAdClosed;

        is_close_interstitial = false;
    }

    private void HandleAdClosed(object sender, EventArgs e) {
        is_close_interstitial = true;
    }

    public void SetScene() {
        //Set Sprite and Text
        homeButton.gameObject.SetActive(true);
        returnButton.gameObject.SetActive(true);

        // RESET leaves the base sprite alone and only layers the alert and its buttons on top of
        // the cover art.
        switch (infoMode) {
            case COVER://Information cover
                if (japanMode) {
                    baseSprite.sprite = Resources.Load<Sprite>("ETC/INFO_J");
                } else {
                    baseSprite.sprite = Resources.Load<Sprite>("ETC/INFO");
                }

                // This runs on every cover redraw, including language toggles, so each redraw
                // restarts the 0.5 s unlock.
                ShowAlert(false);
                break;

            //Reset? Alert
            case RESET:
                if (japanMode) {
                    alertImage.sprite = Resources.Load<Sprite>("ETC/RESET_J");
                    rightButtonImage.sprite = Resources.Load<Sprite>("ETC/NO_J");
                    leftButtonImage.sprite = Resources.Load<Sprite>("ETC/YES_J");
                } else {
                    alertImage.sprite = Resources.Load<Sprite>("ETC/RESET");
                    rightButtonImage.sprite = Resources.Load<Sprite>("ETC/NO");
                    leftButtonImage.sprite = Resources.Load<Sprite>("ETC/YES");
                }

                ShowAlert(true);
                break;

            default:
                break;
        }
    }

    //Check Touch Position
    public void CheckAction() {
        if (disabledUI) {
            return;
        }
        switch (infoMode) {
            case COVER://CLICKED INFOメニューだったら
                             

                //RESETはここ
                if (CheckTouchPos(resetPos)) {
                    searchSound.Play();

                    // Raising the alert sets disabledUI, so further taps on the cover zones are
                    // dropped until No is pressed.
                    infoMode = RESET;
                    SetScene();

                //言語設定に関する場合
                } else if (CheckTouchPos(languagePos)) {
                    searchSound.Play();
                    // The toggle changes memory only. It reaches PlayerPrefs through the next
                    // SaveData call.
                    if (japanMode) {
                        japanMode = false;
                    }
                    else {
                        japanMode = true;
                    }

                    //Set Scene
                    SetScene();


                //プライバシーポリシーに関する場合 ここから
                } else if (CheckTouchPos(privacyPos)) {
                    searchSound.Play();
                    StartCoroutine(GoPrivacy());
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Opens the English or Japanese policy page after 0.5 s, chosen by japanMode.
    /// </summary>
    IEnumerator GoPrivacy() {
        yield return new WaitForSeconds(0.5f);
        if (japanMode) {
            Application.OpenURL("http://privacy.example/privacy-policy-jp/");
        } else {
            Application.OpenURL("http://privacy.example/privacy-policy-en/");
        }
    }

    public void OnHomeButtonClicked() {
        if (disabledUI) {
            return;
        }
        searchSound.Play();

        SaveData();

        //Back to Opening
        StartCoroutine(GoTitle());
    }

    public void OnReturnButtonClicked() {
        if (disabledUI) {
            return;
        }
        searchSound.Play();

        SaveData();

        //ゲームに関わる操作の場合
        if (chapterNum == 2) {
            // chapterNum 2 goes to the End scene; any other value returns to Main.
            StartCoroutine(GoEnd());

        } else {
            StartCoroutine(ReturnGame());
        }
    }


    IEnumerator ReturnGame() {
        Debug.Log("RETURN");
        // If the ad has not loaded, it is skipped and the scene change still follows 0.5 s later.
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
        homeButton.gameObject.SetActive(false);
        returnButton.gameObject.SetActive(false);
        baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Main");
    }

    IEnumerator GoIntro() {
        homeButton.gameObject.SetActive(false);
        returnButton.gameObject.SetActive(false);
        baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
        yield return new WaitForSeconds(0.5f);
        fromInfo = true;
        SaveData();
        SceneManager.LoadScene("Intro");
    }

    /// <summary>
    /// Shared by the home and Yes paths. chapterNum 0 skips the ad, so confirming a reset leaves
    /// without an interstitial.
    /// </summary>
    IEnumerator GoTitle() {
        //インタースティシャル広告を表示する
        if (chapterNum != 0 && interstitial.IsLoaded()) {
            interstitial.Show();
        }

        homeButton.gameObject.SetActive(false);
        returnButton.gameObject.SetActive(false);
        baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Title");
    }

    IEnumerator GoEnd() {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
        // This second save, after OnReturnButtonClicked's, stores fromInfo as True.
        fromInfo = true;
        SaveData();

        homeButton.gameObject.SetActive(false);
        returnButton.gameObject.SetActive(false);
        baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("End");
    }
    /// <summary>
    /// Showing the alert locks input at once. Hiding it unlocks only after DelayFalse's 0.5 s, so
    /// the tap that closed the alert is not read again as a cover tap.
    /// </summary>
    public void ShowAlert(bool onOff) {
        if (onOff) {
            disabledUI = true;
            rightButton.gameObject.SetActive(true);
            leftButton.gameObject.SetActive(true);
            alertImage.gameObject.SetActive(true);
        } else {
            StartCoroutine(DelayFalse());
            rightButton.gameObject.SetActive(false);
            leftButton.gameObject.SetActive(false);
            alertImage.gameObject.SetActive(false);
        }
    }

    IEnumerator DelayFalse() {
        yield return new WaitForSeconds(0.5f);
        disabledUI = false;
    }

    /// <summary>
    /// This is Yes on the reset alert. It skips the disabledUI check because the alert itself set
    /// that flag, then clears only chapterNum and keeps the language.
    /// </summary>
    public void OnLeftButtonClicked() {
        searchSound.Play();

        chapterNum = 0;
        SaveData();

        //Back to First
        StartCoroutine(GoTitle());
    }

    /// <summary>
    /// This is No on the alert. The base sprite was never changed by RESET, so hiding the alert
    /// reveals the cover again.
    /// </summary>
    public void OnRightButtonClicked() {
        searchSound.Play();

        infoMode = COVER;
        ShowAlert(false);
    }

    //Check Touch Position
    bool CheckTouchPos(TouchPoint touchPoint) {
        // A null zone becomes zero-size, and the strict comparisons below mean no tap can match
        // it.
        if (touchPoint == null) {
            touchPoint = new TouchPoint(0, 0, 0, 0);

        }

        //クリック判定
        touchPos = Input.mousePosition;

        //ADJUST TOUCH POSITION*重要*
        AdjustTouchPoint();

        // y counts up from the bottom edge, as in Input.mousePosition. On a 1080×1920 screen, a
        // tap at (540, 1500) maps to (360, 1000), which falls inside resetPos.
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
        // Anything other than exactly True, including a key that was never saved, reads as false.
        if (str == "True") {
            return true;
        } else {
            return false;
        }
    }

    //保存データを取得するメソッド
    public void LoadData() {
        // GetInt yields 0 for a missing key, so a fresh install starts at chapter 0.
        chapterNum = PlayerPrefs.GetInt("CHAPTERNUM");
        japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
        fromInfo = StrToBool(PlayerPrefs.GetString("FROMINFO"));
    }
    public void SaveData() {
        PlayerPrefs.SetInt("CHAPTERNUM", chapterNum);
        // bool.ToString writes True or False, which matches what StrToBool checks.
        PlayerPrefs.SetString("JAPANMODE", japanMode.ToString());
        PlayerPrefs.SetString("FROMINFO", fromInfo.ToString());
    }
    //Get sound componet
    void SetSound() {
        AudioSource[] sources = GetComponents<AudioSource>();
        // Uses the first AudioSource on this object; an object with none throws here.
        searchSound = sources[0];
    }

    //タッチ可能範囲の参照解像度を720*1280とし、範囲を決めるメソッド
    void SetPos() {
        // Zones use reference units with y up. The three cover bands each span x 110–610 and are
        // stacked: privacy at y 650–780, language at 780–930 and reset at 930–1080.
        allPos = new TouchPoint(0, 0, refWidth, 1160);
        resetPos = new TouchPoint(110, 930, 610, 1080);
        languagePos = new TouchPoint(110, 780, 610, 930);
        privacyPos = new TouchPoint(110, 650, 610, 780);
    }
}
