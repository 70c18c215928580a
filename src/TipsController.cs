using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Hints screen. nowTips 0 shows the cover; a tap inside allPos switches to hint image number
/// tipsNum.
/// </summary>
public class TipsController : MonoBehaviour {
    //Screen touch detection
    private Vector3 touchPos;

    public Button returnButton;

    //Base image
    private GameObject baseImage;


    public bool japanMode;//Normal or Japan Version
    public bool disabledUI;//Is script deleted?


    public int chapterNum;//0…始まってない 1…Game始まった 2…プロローグだけ終了 3…始めから 4…END後 5…クリア後 6…?
    public int nowTips;//今の見るTips
    public int tipsNum;//読めるヒント数


    //REFERENCE RESOLUTION_720*1280
    private float adjustWidth;
    private float adjustHeight;
    //Controll scene display
    private SpriteRenderer baseSprite;

    //MAPを表示するか
    public int getMap;



    private const float refWidth = 720;
    private const float refHeight = 1280;

    //Sound
    private AudioSource searchSound;

    //Touch Point
    TouchPoint allPos;

    // Use this for initialization
    void Start() {
        //Set Base Image
        baseImage = GameObject.Find("BASE");
        baseSprite = baseImage.GetComponent<SpriteRenderer>();

        //Button Enable
        returnButton.gameObject.SetActive(true);

        //SOUNDの設定を行う
        SetSound();

        //ADJUST TOUCH POSITION*REFERENCE RESOLUTION=720*1280
        AdjustTouchPoint();

        //Set Touch Point
        SetPos();

        //処理中の再生
        LoadData();
        // Reset on every entry so the cover always shows first, whatever was viewed last time.
        nowTips = 0;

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
    }

    private void OnApplicationQuit() {
        //強制終了の場合
        SaveData();
    }

    public void SetScene() {
        //Button Enable
        returnButton.gameObject.SetActive(true);
        if (japanMode) {
            // The sprite path is built from the number, e.g. nowTips 3 loads "Tips/TIPS_J3" or
            // "Tips/TIPS3".
            baseSprite.sprite = Resources.Load<Sprite>("Tips/TIPS_J" + nowTips);
        } else {
            baseSprite.sprite = Resources.Load<Sprite>("Tips/TIPS" + nowTips);
        }
        
    }


    //Check Touch Position
    public void CheckAction() {
        if (disabledUI) {
            return;
        }
        // Taps act only on the cover; once a hint is shown, further taps do nothing until the
        // scene is left.
        if (nowTips == 0) {
            //印をクリックされた場合
            if (CheckTouchPos(allPos)) {
                // tipsNum comes from PlayerPrefs and is 0 if never saved, which keeps the cover
                // image.
                nowTips = tipsNum;
                searchSound.Play();
                SetScene();
            }
        } 
    }

    public void OnReturnButtonClicked() {
        if (disabledUI) {
            return;
        }
        searchSound.Play();

        // Values are written back as loaded; this screen itself changes none of them.
        SaveData();
        StartCoroutine(returnGame());
    }

    System.Collections.IEnumerator returnGame() {
        returnButton.gameObject.SetActive(false);
        baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("Main");
    }

    //Check Touch Position
    bool CheckTouchPos(TouchPoint touchPoint) {
        if (touchPoint == null) {
            touchPoint = new TouchPoint(0, 0, 0, 0);

        }

        //クリック判定
        touchPos = Input.mousePosition;

        //ADJUST TOUCH POSITION*重要*
        AdjustTouchPoint();

        if (touchPos.y * adjustHeight > touchPoint.startPoint.y && touchPos.y * adjustHeight < touchPoint.endPoint.y && touchPos.x * adjustWidth > touchPoint.startPoint.x && touchPos.x * adjustWidth < touchPoint.endPoint.x) {
            //CLICKED
            return true;
        }
        return false;
    }

    //ADJUST TOUCH POSITION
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

    //保存データを取得するメソッド
    public void LoadData() {
        chapterNum = PlayerPrefs.GetInt("CHAPTERNUM");
        tipsNum = PlayerPrefs.GetInt("TIPSNUM");
        getMap = PlayerPrefs.GetInt("GETMAP");
        japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
    }
    public void SaveData() {
        PlayerPrefs.SetInt("CHAPTERNUM", chapterNum);
        PlayerPrefs.SetInt("TIPSNUM", tipsNum);
        PlayerPrefs.SetInt("GETMAP", getMap);
        PlayerPrefs.SetString("JAPANMODE", japanMode.ToString());
    }

    //Get sound componet
    void SetSound() {
        AudioSource[] sources = GetComponents<AudioSource>();
        searchSound = sources[0];
    }

    //タッチ可能範囲の参照解像度を720*1280とし、範囲を決めるメソッド
    void SetPos() {
        // Covers y 0–1160 of the reference height, leaving the top 120 units out of the tap area.
        allPos = new TouchPoint(0, 0, refWidth, 1160);
    }
}
