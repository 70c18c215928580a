/*
 * Runs a tap-driven room-escape puzzle from one MonoBehaviour. Update turns a released mouse
 * button into CheckAction, which tests the tap against fixed rectangles for the current view and
 * changes item statuses, progress flags and the view. SetScene then rebuilds every sprite layer,
 * the background sound, the direction buttons and the item boxes from that state. The view is one
 * of three kinds: item mode (currentItemName shown large), the room view (sceneName "BLANK", with
 * directionName giving floor and facing) or a named close-up, and a four-deep stack of scene names
 * lets the back button return from nested close-ups. Timed effects run as coroutines that set
 * disabledUI to block taps while they play. Item statuses, flags, the view and five stored photos
 * persist through PlayerPrefs, so Start loads them before its first SetScene.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI; 
using UnityEngine.SceneManagement; 
using UnityEngine.EventSystems; 

/// <summary>
/// Holds the whole game state as fields. Image paths and names are plain strings, and "BLANK" marks
/// an empty layer, the room view as sceneName, or no item in hotItemName and currentItemName.
/// </summary>
public class GameController : MonoBehaviour
{
	//タップ座標
	private Vector3 touchPos;

	//ゲームの状態を表すデータ

	public string directionName;
	/// <summary>
	/// Name of the open close-up, or "BLANK" for the room view of directionName, whose first
	/// character is the floor and second the facing, for example "2N". SetScene prefixes "CloseUp/"
	/// or "Room/" to build image paths from these.
	/// </summary>
	public string sceneName;
	/// <summary>
	/// Item picked in an item box to use on the scene, or "BLANK". A second tap on the same box
	/// moves it into currentItemName and opens item mode.
	/// </summary>
	public string hotItemName;
	/// <summary>
	/// Item shown enlarged while itemMode is true. Combination taps compare it with hotItemName, so
	/// either item can be the one opened.
	/// </summary>
	public string currentItemName;
	/// <summary>
	/// While true, Update ignores taps and the back, turn, item-box, tips and info handlers return
	/// at once. Animations and the hint dialog set it and clear it again.
	/// </summary>
	public bool disabledUI;
	public bool itemMode;
	/// <summary>
	/// Set by GotItemProcedure so the next SetScene plays the pickup sound once, then cleared
	/// there.
	/// </summary>
	public bool gotItem;
	/// <summary>
	/// Selects the "_J" bird images and dialog sprites. Loaded from and saved to PlayerPrefs.
	/// </summary>
	public bool japanMode;
	/// <summary>
	/// Mirrors the last SwitchButtons call and is saved with the rest of the state.
	/// </summary>
	public bool buttonStat;
	/// <summary>
	/// Zero after loading means no save exists, and LoadData then starts a new game at chapter 1.
	/// </summary>
	public int chapterNum;
	/// <summary>
	/// Hint number chosen by OnTipsButtonClicked from the first unfinished step, saved before the
	/// Tips scene loads.
	/// </summary>
	public int tipsNum;
	public Button turnRightButton;
	public Button turnLeftButton;
	public Button goBackButton;
	public Button informationButton;
	/// <summary>
	/// Supplies the base layer and overlays 1 to 11 whose SpriteRenderers Start caches. SetScene
	/// writes layer index 0 to the base and 1 to 11 to the overlays.
	/// </summary>
	public SceneLayers currentScene;

	//シーン画像
	private float adjustWidth, adjustHeight;
	/// <summary>
	/// Drawn over the scene for white fades, the camera flash and the loading screen. Its material
	/// colour alpha is what the fades animate.
	/// </summary>
	public Scene fadingMask;
	/// <summary>
	/// Shared by FadeIn, CameraFlashAnime and the cross-fade coroutines. Each one sets it back to 1
	/// before its own loop starts.
	/// </summary>
	public float fadingAlpha;
	public float overWrapAlpha;
	public float counter;
	/// <summary>
	/// Renderers for the base layer, overlays 1 to 11 and the fade mask, cached in Start.
	/// ClearSceneImage and SetSceneImage address the first twelve by index 0 to 11.
	/// </summary>
	SpriteRenderer baseSprite, ol1Sprite, ol2Sprite, ol3Sprite, ol4Sprite, ol5Sprite, ol6Sprite, ol7Sprite, ol8Sprite, ol9Sprite, ol10Sprite, ol11Sprite, fadingSprite;

	//アラート画像
	public Scene alert;
	/// <summary>
	/// Yes button of the hint dialog, handled by OnLeftButtonClicked. rightButton is No, handled by
	/// OnRightButtonClicked.
	/// </summary>
	public Button leftButton;
	public Button rightButton;
	Image leftButtonImage;
	Image rightButtonImage;
	Image alertImage;
	Image turnLeftButtonImage;
	Image turnRightButtonImage;
	Image goBackButtonImage;

	/// <summary>
	/// Countdown used by the fade loops. Alpha is time / fadetime, so alpha falls from 1 to 0 as
	/// time runs down to zero.
	/// </summary>
	private float time;
	public float fadetime;
	public bool flicker;

	//アイテムボックス
	public Item[] item;
	/// <summary>
	/// Seven on-screen item slots. DisplayItems writes their itemName; on the paged layout box 1
	/// may hold the left arrow and box 7 the right arrow.
	/// </summary>
	public ItemBox itemBox1;
	public ItemBox itemBox2;
	public ItemBox itemBox3;
	public ItemBox itemBox4;
	public ItemBox itemBox5;
	public ItemBox itemBox6;
	public ItemBox itemBox7;

	//アイテムボックス画像
	public Image itemBoxImage1;
	public Image itemBoxImage2;
	public Image itemBoxImage3;
	public Image itemBoxImage4;
	public Image itemBoxImage5;
	public Image itemBoxImage6;
	public Image itemBoxImage7;
	Image itemImage1;
	Image itemImage2;
	Image itemImage3;
	Image itemImage4;
	Image itemImage5;
	Image itemImage6;
	Image itemImage7;

	/// <summary>
	/// Placeholder copied into every ownItem slot by ClearOwnItems. Free slots are found by
	/// comparing itemName with "BLANK".
	/// </summary>
	public Item blankItem;
	public Item leftArrow;
	public Item rightArrow;
	/// <summary>
	/// Owned items packed in item-array order. DisplayItems reads indices 0 to 11, so the array
	/// needs at least 12 entries.
	/// </summary>
	public Item[] ownItem;
	/// <summary>
	/// True shows the first page of items, false the second.
	/// </summary>
	bool itemBoxPage;

	//画像データ
	private const float refWidth = 720f; 
	private const float refHeight = 1280f; 
	/// <summary>
	/// Item status values. ORIGIN (0) is also what PlayerPrefs.GetInt returns for a missing key, so
	/// an unsaved item loads as not yet picked up. OWNED items fill the item boxes, and DISPOSED
	/// marks an item that has been used.
	/// </summary>
	private const int ORIGIN = 0; 
	private const int OWNED = 1;
	private const int PLACED1 = 2;
	private const int PLACED2 = 3;
	private const int PLACED3 = 4;
	private const int PLACED4 = 5;
	private const int PLACED5 = 6;
	private const int PLACED6 = 7;
	private const int DISPOSED = 8;
	private const int DOOR_LOCK = 0;
	private const int DOOR_UNLOCK = 1;

	private const int DOOR_OPEN = 2;
	/// <summary>
	/// Hat colour codes kept in hatColor[1] to [4]. HatColorName maps them to one-letter image
	/// suffixes.
	/// </summary>
	private const int PURPLE = 0;
	private const int GREEN = 1;
	private const int RED = 2;
	private const int BLUE = 3;
	/// <summary>
	/// Image paths for layers 0 to 11 built by each SetScene. They keep the last scene's values
	/// afterwards, which CameraFlashAnime copies into photo1.
	/// </summary>
	string baseStr;
	string ol1Str;
	string ol2Str;
	string ol3Str;
	string ol4Str;
	string ol5Str;
	string ol6Str;
	string ol7Str;
	string ol8Str;
	string ol9Str;
	string ol10Str;
	string ol11Str;
	/// <summary>
	/// Five stored photos, newest first, each holding 11 layer paths at indices 0 to 10. "BLANK" at
	/// index 0 marks an empty photo.
	/// </summary>
	public string[] photo1;
	public string[] photo2;
	public string[] photo3;
	public string[] photo4;
	public string[] photo5;
	/// <summary>
	/// Back stack of close-up names, newest in sceneStock1. StockScene pushes and drops
	/// sceneStock4; OnGoBackButtonClicked pops and refills the bottom with "BLANK".
	/// </summary>
	public string sceneStock1;
	public string sceneStock2;
	public string sceneStock3;
	public string sceneStock4;

	//ゲームの状態に関するフラグ
	public bool sceneLook, itemLook, sceneLook2, itemLook2;
	/// <summary>
	/// Progress counter shared by every tap-order puzzle: sake glasses, drawer buttons and mimic
	/// eyes. A wrong tap resets it to 0 or 1, and turning or going back clears it. sceneLook above
	/// opens the frame or mimic in its close-up, and sceneLook2 shows the bear's hint; both are
	/// cleared on turning or going back.
	/// </summary>
	public int gimmickTrigger, gimmickTrigger2;
	/// <summary>
	/// Set for a new game so the first SetScene runs the slow entry fade. FadeIn clears it.
	/// </summary>
	public bool entryFlag;
	/// <summary>
	/// Set when moving between floors so the next SetScene runs a short fade. FadeIn clears it.
	/// </summary>
	public bool fadeFlag;
	public bool fromInfo;
    /// <summary>
    /// The four dials of the frame lock, each cycling 0 to 4.
    /// </summary>
    int frameDial0, frameDial1, frameDial2, frameDial3;
	/// <summary>
	/// Photo being viewed in camera item mode, 1 to 5. 0 shows only the camera.
	/// </summary>
	int nowPhoto;
	/// <summary>
	/// Which hat, 1 to 4, is raised in the 1S view, or 0 for none.
	/// </summary>
	int hatUp;

	//1N
	public bool springDoorOpen;
	/// <summary>
	/// These and the flags below are read by SetScene and CheckAction and saved by SaveData as
	/// strings under the keys FLAG0 to FLAG16.
	/// </summary>
	public bool iglooDoorOpen;

	//1E
	public bool mimicDig;
	public bool pondDig;

	//1W
	public bool roomLgt;
	public bool ladderLock;

	//2S
	public bool drawer1Open;
	public bool drawer2Open;
	public bool drawer3Open;
	public bool mimicSide;
	public bool mimicGimmick;
	public bool hatGimmick;
	public bool sakeGimmick;
	public bool frameGimmick;
	public bool fishGimmick;
	public bool lastMimicGimmick;
	public bool matchGimmick;
	/// <summary>
	/// Indices 1 to 4 hold the colour of each hat in 1S. Turning resets them to PURPLE, GREEN, RED,
	/// BLUE, and they are saved as INT0 to INT3.
	/// </summary>
	public int[] hatColor;

	//サウンド
	private AudioSource searchSound;
	/// <summary>
	/// Each sound is assigned by SetSound from this object's AudioSource components, in component
	/// order.
	/// </summary>
	private AudioSource getItemSound;
	private AudioSource clickSound;
	private AudioSource unlockSound;
	private AudioSource unlock2Sound;
	private AudioSource lockedSound;
	private AudioSource dropSound;
	private AudioSource themeSound;
	private AudioSource cameraSound;
	private AudioSource doorCloseSound;
	private AudioSource bearVoiceSound;
	private AudioSource windSound;
	private AudioSource moveSound;
	private AudioSource mimicOpenSound;
	private AudioSource eyeOpenSound;
	private AudioSource digSound;
	private AudioSource sceneChangeSound;
	private AudioSource pongSound;
	private AudioSource drawerSound;
	private AudioSource drinkSound;
	private AudioSource shelfOpenSound;
	private AudioSource waterSound;
	private AudioSource breakSound;
	private AudioSource fireSound;
	private AudioSource birdSingSound;
	private AudioSource screwSound;
	private AudioSource scissorSound;

	//座標
	TouchPoint allPos;
	/// <summary>
	/// Tap rectangles in reference coordinates, built once by SetPos. allPos and cameraShotPos
	/// cover the same play area.
	/// </summary>
	TouchPoint cameraShotPos;

	//1N
	TouchPoint doorPos;
	TouchPoint birdPos;
	TouchPoint hat1Pos;
	TouchPoint hat2Pos;
	TouchPoint hat3Pos;
	TouchPoint hat4Pos;
	TouchPoint fallenHat1Pos;
	TouchPoint fallenHat2Pos;
	TouchPoint fallenHat3Pos;
	TouchPoint fallenHat4Pos;
	TouchPoint iglooPos;
	TouchPoint bearPos;
	TouchPoint treePos;
	TouchPoint iglooDoorPos;

	//1E
	TouchPoint mimicPos;
	TouchPoint mimicLPos;
	TouchPoint mimicRPos;
	TouchPoint mimicOpenPos;
	TouchPoint mimicClosePos;
	TouchPoint pondPos;

	//1N closeup
	TouchPoint bearCameraPos;
	TouchPoint bearFacePos;
	TouchPoint bearFace2Pos;
	TouchPoint scoopPos;
	TouchPoint digMimicPos;
	TouchPoint mimicSidePos;
	TouchPoint lumpPos;
	TouchPoint iglooExitPos;
	TouchPoint bird2Pos;
	TouchPoint cabinetPos;
	TouchPoint ladderPos;
	TouchPoint bambooPos;
	TouchPoint cabinetCameraPos;
	TouchPoint drawer1Pos;
	TouchPoint drawer2Pos;
	TouchPoint drawer3Pos;
	TouchPoint on1_1Pos;
	TouchPoint on1_2Pos;
	TouchPoint on2_1Pos;
	TouchPoint on2_2Pos;
	TouchPoint on2_3Pos;
	TouchPoint on3_1Pos;
	TouchPoint on3_2Pos;
	TouchPoint on3_3Pos;
	TouchPoint on3_4Pos;
	TouchPoint kotatsuPos;
	TouchPoint drawerItemPos;
	TouchPoint choco1Pos;
	TouchPoint choco2Pos;
	TouchPoint choco3Pos;
	TouchPoint redKeyPos;
	TouchPoint signPos;
	TouchPoint ladderLockPos;
	TouchPoint dustBoxPos;
	TouchPoint trashPos;
	TouchPoint bonfirePos;
	TouchPoint framePos;
	TouchPoint frame0Pos;
	TouchPoint frame1Pos;
	TouchPoint frame2Pos;
	TouchPoint frame3Pos;
	TouchPoint treeClimbPos;
	TouchPoint nailPos;
	TouchPoint frameAllPos;
	TouchPoint cubePos;
	TouchPoint holePos;
	TouchPoint groundPos;
	TouchPoint skewerPos;
	TouchPoint putBonfirePos;
	TouchPoint bakedFishPos;
	TouchPoint greenKeyPos;
	TouchPoint orangePos;

	//Maio
	public string MEDIA_ID; 

	////////////////////////////////////////////////////////////////
	//初期化処理
	void Start()
	{
		//Maio
		Maio.OnInitialized += () => { 
			// Each handler below only writes the event name and its arguments to the log.
			Debug.Log ("Maio.OnInitialized"); 
		}; 

		Maio.OnChangedCanShow += (zoneId, newValue) => { 
			Debug.Log (string.Format ("Maio.OnChangedCanShow('{0}', {1})", zoneId, newValue)); 
		}; 

		Maio.OnStartAd += (zoneId) => { 
			Debug.Log(string.Format("Maio.OnStartAd('{0}')", zoneId)); 
		}; 

		Maio.OnFinishedAd += (zoneId, playtime, skipped, rewardParam) => { 
			Debug.Log (string.Format ("Maio.OnFinishedAd('{0}', {1}, {2}, '{3}')", zoneId, playtime, skipped, rewardParam)); 
		}; 

		Maio.OnClickedAd += (zoneId) => { 
			Debug.Log(string.Format("Maio.OnClickedAd('{0}')", zoneId));
		}; 

		Maio.OnClosedAd += (zoneId) => { 
			Debug.Log(string.Format("Maio.OnClosedAd('{0}')", zoneId));
		}; 

		Maio.OnFailed += (zoneId, reason) => { 
			Debug.Log(string.Format("Maio.OnFailed('{0}', {1}", zoneId, reason)); 
		}; 

		// Starts Maio with the media id set on this component.
		Maio.Start(MEDIA_ID);

		//画像取得
		baseSprite = currentScene.baseLayer.GetComponent<SpriteRenderer>(); 
		// Caches renderers and images once, so every later redraw works through these references.
		ol1Sprite = currentScene.overLay1.GetComponent<SpriteRenderer>(); 
		ol2Sprite = currentScene.overLay2.GetComponent<SpriteRenderer>(); 
		ol3Sprite = currentScene.overLay3.GetComponent<SpriteRenderer>(); 
		ol4Sprite = currentScene.overLay4.GetComponent<SpriteRenderer>(); 
		ol5Sprite = currentScene.overLay5.GetComponent<SpriteRenderer>(); 
		ol6Sprite = currentScene.overLay6.GetComponent<SpriteRenderer>(); 
		ol7Sprite = currentScene.overLay7.GetComponent<SpriteRenderer>(); 
		ol8Sprite = currentScene.overLay8.GetComponent<SpriteRenderer>(); 
		ol9Sprite = currentScene.overLay9.GetComponent<SpriteRenderer>(); 
		ol10Sprite = currentScene.overLay10.GetComponent<SpriteRenderer>(); 
		ol11Sprite = currentScene.overLay11.GetComponent<SpriteRenderer>(); 
		fadingSprite = fadingMask.GetComponent<SpriteRenderer>();
		leftButtonImage = leftButton.GetComponent<Image> (); 
		rightButtonImage = rightButton.GetComponent<Image> (); 
		alertImage = alert.GetComponent<Image>(); 
		turnLeftButtonImage = turnLeftButton.GetComponent<Image> ();
		turnRightButtonImage = turnRightButton.GetComponent<Image> (); 
		goBackButtonImage = goBackButton.GetComponent<Image> (); 
		// The fade mask starts transparent and taps start enabled.
		fadingAlpha = 0f; 
		disabledUI = false; 
		// Image components of the item-box icons, whose sprites DisplayItems sets.
		itemImage1 = itemBoxImage1.GetComponent<Image>(); 
		itemImage2 = itemBoxImage2.GetComponent<Image>(); 
		itemImage3 = itemBoxImage3.GetComponent<Image>(); 
		itemImage4 = itemBoxImage4.GetComponent<Image>(); 
		itemImage5 = itemBoxImage5.GetComponent<Image>(); 
		itemImage6 = itemBoxImage6.GetComponent<Image>();
		itemImage7 = itemBoxImage7.GetComponent<Image>(); 
		//サウンドセット
		SetSound();
		//タッチポイントの調整
		AdjustTouchPoint(); 
		//各ポイントをセット
		SetPos();
		//データロード
		LoadData();
		//データロード
		LoadPhotoData();
		//ボタン表示
		SwitchButtons(true);
		//アイテムモード解除
		ClearSelectedItemBox();
		// By this point sounds, touch rectangles, saved state and photos are loaded, which the
		// SetScene call below needs. The game opens on the first item page.
		itemBoxPage = true;
		//バグ防止
		gotItem = false; 
		// Nothing is selected or shown in item mode at start, whatever was saved.
		currentItemName = hotItemName = "BLANK";
		itemMode = false;
		// Hides the hint dialog. This also starts DelayFalse, which sets disabledUI to false 0.5 s
		// later.
		ShowAlert(false);
		// Per-view state is not saved, so a restart opens each view closed, with tap-order puzzles
		// and frame dials at zero.
		sceneLook = sceneLook2 = itemLook = itemLook2 = false;
		gimmickTrigger = gimmickTrigger2 = nowPhoto =
		frameDial0 = frameDial1 = frameDial2 = frameDial3 = 0;
		hatUp = 0;
		//シーン切り替え
		SetScene();
	}

	//終了時に保存
	void OnApplicationQuit(){
		// Saves on quit. Photos are saved separately each time one is taken.
		themeSound.Stop();
		SaveData();
	}

	//アイテム状態変更
	public void SetItemStatus(string itemName, int val, bool clearSelect){
		// Sets the status of the first item with this name, and with clearSelect also drops the
		// item-box selection. It then redraws and saves, so a caller that changes several items
		// redraws once per call.
		for (int i = 0; i < item.Length; i++) { 
			if (item [i].itemName == itemName) { 
				item [i].itemStatus = val;
				if (clearSelect) { 
					hotItemName = "BLANK"; 
					ClearSelectedItemBox(); 
				}
				SetScene();
				SaveData();
				return; 
			} 
		}
		// An unknown name changes nothing but still redraws and saves.
		SetScene();
		SaveData();
	}

	//フェードイン処理
	IEnumerator FadeIn(float intervalTime, float excecuteTime, bool shortCut)
	{
		// Locks taps and shows the white mask at full alpha, then after intervalTime fades it out
		// over excecuteTime. Example: with excecuteTime 0.5, after 0.25 s time is 0.25 and alpha
		// 0.5. FadeIn never clears disabledUI itself; with shortCut, ShortCuts does it halfway
		// through the fade.
		disabledUI = true;
		// The coroutine runs up to its first yield inside the StartCoroutine call, so clearing the
		// flag here keeps redraws during the fade from starting another one.
		if (entryFlag) {
			entryFlag = false;
			fadingSprite.sprite = Resources.Load<Sprite> ("ETC/WHITE");

		} else if (fadeFlag) {
			fadeFlag = false;
			fadingSprite.sprite = Resources.Load<Sprite> ("ETC/WHITE");

		}
		if (shortCut) {
			StartCoroutine (ShortCuts (excecuteTime));
		}
		time = fadetime = excecuteTime;
		fadingAlpha = 1.0f; 
		fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		yield return new WaitForSeconds(intervalTime);
		// The loop stops once time has run past zero, so the last frame writes a slightly negative
		// alpha.
		while (fadingAlpha >= 0.0f) {
			time -= Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
			fadingAlpha = time / fadetime;
			fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
	}

	//フェードイン中にタッチできるように（待たなくてよいように）
	IEnumerator ShortCuts(float excecuteTime)
	{
		// Re-enables taps at half the fade time, for example 0.25 s into a 0.5 s fade.
		yield return new WaitForSeconds(excecuteTime / 2);
		disabledUI = false;
	}

	//1階で保存
	void StockScene(){
		// Pushes the current close-up. The oldest entry in sceneStock4 is lost, so at most four
		// levels can be walked back.
		sceneStock4 = sceneStock3; 
		sceneStock3 = sceneStock2; 
		sceneStock2 = sceneStock1; 
		sceneStock1 = sceneName;
	}

	//1階でロード
	void ClearStockScene(){
		// Empties the back stack, so the next back press returns to the room view.
		sceneStock4 = sceneStock3 = sceneStock2 = sceneStock1 = "BLANK"; 
	}

	//アイテムステータスを読み込み
	int GetItemStatus(string str){
		// An unknown name reads as ORIGIN, the same as an item still in its starting place.
		for (int i = 0; i < item.Length; i++) { 
			if (item [i].itemName == str) { 
				return item [i].itemStatus; 
			} 
		} 
		return ORIGIN; 
	}

	//方向ボタン変更
	void ChangeDirectionButton(){
		// Item mode and close-ups offer only the back button; the room view offers only the two
		// turn buttons.
		if (itemMode) { 
			turnRightButton.gameObject.SetActive(false);
			turnLeftButton.gameObject.SetActive(false); 
			goBackButton.gameObject.SetActive(true); 
		} else if (sceneName == "BLANK") { 
			turnRightButton.gameObject.SetActive(true);
			turnLeftButton.gameObject.SetActive(true); 
			goBackButton.gameObject.SetActive(false); 
		} else { 
			goBackButton.gameObject.SetActive(true); 
			turnRightButton.gameObject.SetActive(false);
			turnLeftButton.gameObject.SetActive(false); 
		} 
	}

	/////////////////////////////////////////////////////////////////
	//クリックされたときの処理
	void Update()
	{
		// Acts on the release of the primary button. The position is read again inside
		// CheckTouchPos for each rectangle tested.
		if (Input.GetMouseButtonUp(0))  //クリック処理
		{
			touchPos = Input.mousePosition;
			Debug.Log ("X= " + touchPos.x + " Y= " + touchPos.y);

			//座標を元にチェック
			if(!disabledUI) CheckAction();
		}
	}

	//タッチポイントの確認
	bool CheckTouchPos(TouchPoint touchPoint) {
		// A null rectangle becomes an empty box at the origin, which the strict comparisons below
		// can never match.
		if (touchPoint == null){
			touchPoint = new TouchPoint (0, 0, 0, 0);
		}
		// Reads the live pointer position and screen size each time, so a resize between taps
		// still maps correctly.
		touchPos = Input.mousePosition;
		AdjustTouchPoint ();
		// Scales pixels into the 720x1280 reference space and tests strictly inside, so a tap
		// exactly on an edge misses. Example: on a 1080x1920 screen a tap at (540, 960) becomes
		// (360, 640). The y value counts up from the bottom of the screen, as Unity's mouse
		// position does.
		if (touchPos.y * adjustHeight > touchPoint.startPoint.y && touchPos.y * adjustHeight < touchPoint.endPoint.y
			&& touchPos.x * adjustWidth > touchPoint.startPoint.x && touchPos.x * adjustWidth < touchPoint.endPoint.x) {
			return true;
		} else {
			return false;
		}
	}      
	//タッチポイントの調整
	void AdjustTouchPoint()
	{
		int sWidth = Screen.width; // 画面の幅
		int sHeight = Screen.height; // 画面の高さ
		// Reference size divided by pixel size, for example 720 / 1080 gives about 0.667.
		adjustWidth = refWidth/sWidth;
		adjustHeight = refHeight/sHeight;
	}

	//シーン切り替え
	public void SetScene(){
		// Empties all twelve renderers and resets every layer path before choosing new images, so
		// nothing from the last view lingers.
		for (int i = 0; i <= 11; i++) {
			ClearSceneImage (i);
		}
		baseStr = ol1Str = ol2Str = ol3Str = ol4Str = ol5Str = ol6Str = ol7Str = ol8Str = ol9Str = ol10Str = ol11Str = "BLANK";
		// Chooses paths for one of the three view kinds: item mode, the room view, or a close-up.
		if (itemMode) {
			//アイテム表示
			ol1Str = "Item/" + currentItemName;
			// SetPhotoStr replaces every layer, including the camera image on layer 1, with the
			// stored photo and a frame. Photo 1 is shown even when empty, on a black base.
			if (currentItemName == "CAMERA") {
				switch (nowPhoto) {
				case 1:
					SetPhotoStr (photo1);
					if (photo1 [0] == "BLANK") {
						baseStr = "ETC/FADINGBLACK";
					}
					break;
				case 2:
					SetPhotoStr (photo2);
					break;
				case 3:
					SetPhotoStr (photo3);
					break;
				case 4:
					SetPhotoStr (photo4);
					break;
				case 5:
					SetPhotoStr (photo5);
					break;
				default:
					break;
				}
			}
			// The match shows open while itemLook is toggled on by tapping it.
			if (currentItemName == "MATCH" && itemLook) {
				ol1Str = "Item/MATCH_OPEN";
			}
		} else if (sceneName == "BLANK") {
			//通常画面
			baseStr = directionName;
			if (directionName == "1N") {
				if (springDoorOpen) {
					baseStr = "1N_LAST";
				} else if (iglooDoorOpen) {
					// With the igloo door open: once MATCH has been taken, the tree shows cut or
					// uncut by AX; before that the placed ladder, and whether CUBE is still there,
					// pick the image.
					if (GetItemStatus ("MATCH") != ORIGIN) {
						if (GetItemStatus ("AX") == DISPOSED) {
							baseStr = "1N_CUT";
						} else {
							baseStr = "1N_PRECUT";
						}
					} else if (GetItemStatus ("LADDER") == DISPOSED) {
						if (GetItemStatus ("CUBE") == ORIGIN) {
							baseStr = "1N_LADDER_CUBE";
						} else {
							baseStr = "1N_LADDER";
						}
					} else {
						baseStr = "1N_OPEN";
					}
				} else if (GetItemStatus ("ORANGEKEY") == ORIGIN) {
					if (GetItemStatus ("CAMERA") == ORIGIN) {
						baseStr = "1N_CAMERA";
					} else {
						baseStr = "1N_BEAR";
					}
				}
			} else if (directionName == "1E") {
				if (springDoorOpen) {
					baseStr = "1E_LAST";
				} else if (mimicDig) {
					baseStr = "1E_DIG";
				}
			} else if (directionName == "1W") {
				if (springDoorOpen) {
					baseStr = "1W_OPEN";
				}
				// 1W draws the skewer as an overlay until it is picked up, whatever the door's
				// state.
				if (GetItemStatus ("SKEWER") == ORIGIN) {
					ol1Str = "1W_SKEWER";
				}
			} else if (directionName == "1S") {
				if (springDoorOpen) {
					baseStr = "1S_LAST";
				} else if (hatGimmick) {
					int orangeKey = GetItemStatus ("ORANGEKEY");
					switch (hatUp) {
					case 0:
						baseStr = "1S_FALLENHAT";
						break;
					case 1:
					case 2:
					case 4:
						baseStr = (orangeKey == DISPOSED ? "1S_FALLENHAT_HINT" : "1S_FALLENHAT_UP") + hatUp;
						break;
					case 3:
						if (orangeKey == ORIGIN) {
							baseStr = "1S_FALLENHAT_UP3_KEY";
						} else if (orangeKey == DISPOSED) {
							baseStr = "1S_FALLENHAT_HINT3";
						} else {
							baseStr = "1S_FALLENHAT_UP3";
						}
						break;
					default:
						break;
					}
				} else {
					// Before the puzzle each hat is an overlay named by position, raised state and
					// colour letter. Example: hatColor[1] PURPLE with hatUp 1 gives
					// "1S_UP_HAT1_P". A colour outside 0 to 3 leaves that layer empty.
					string hat1 = HatColorName (hatColor [1]);
					string hat2 = HatColorName (hatColor [2]);
					string hat3 = HatColorName (hatColor [3]);
					string hat4 = HatColorName (hatColor [4]);
					if (hat1 != null) {
						ol1Str = (hatUp == 1 ? "1S_UP_HAT1_" : "1S_HAT1_") + hat1;
					}
					if (hat2 != null) {
						ol2Str = (hatUp == 2 ? "1S_UP_HAT2_" : "1S_HAT2_") + hat2;
					}
					if (hat3 != null) {
						ol3Str = (hatUp == 3 ? "1S_UP_HAT3_" : "1S_HAT3_") + hat3;
					}
					if (hat4 != null) {
						ol4Str = (hatUp == 4 ? "1S_UP_HAT4_" : "1S_HAT4_") + hat4;
					}
				}
			} else if (directionName == "2N") {
				// In 2N the bear's hint overlay appears after tapping its face and changes with
				// matchGimmick and the baked fish.
				if (sceneLook2) {
					if (GetItemStatus ("BAKED_FISH") == DISPOSED) {
						ol1Str = "2N_BEAR_HINT3";
					} else if (matchGimmick) {
						ol1Str = "2N_BEAR_HINT2";
					} else {
						ol1Str = "2N_BEAR_HINT";
					}
				}
				if (GetItemStatus ("BAKED_FISH") == DISPOSED) {
					baseStr = "2N_BAKEDFISH";
				} else if (GetItemStatus ("FISH_SKEWER") == PLACED1) {
					baseStr = "2N_FISH";
				}
			} else if (directionName == "2E") {
				// Later checks overwrite the ladder image, so bonfire progress wins over it. The
				// bonfire checks run from the latest step, the fish cooking, back to the first,
				// the firewood.
				if (GetItemStatus ("LADDER") == ORIGIN) {
					baseStr = "2E_LADDER";
				}
				if (fishGimmick) {
					if (GetItemStatus ("BAKED_FISH") == ORIGIN) {
						baseStr = "2E_FISH";
					} else {
						baseStr = "2E_FIRE";
					}
				} else if (GetItemStatus ("MATCH") == DISPOSED) {
					baseStr = "2E_FIRE";
				} else if (GetItemStatus ("TRASH") == DISPOSED) {
					baseStr = "2E_TRASH";
				} else if (GetItemStatus ("FIREWOOD") == DISPOSED) {
					baseStr = "2E_FIREWOOD";
				}
			} else if (directionName == "2W") {
				// 2W combines three states: LINE still hanging, CUBE disposed, and the light. Once
				// LINE is taken the image always shows the light on.
				if (GetItemStatus ("LINE") == ORIGIN) {
					if (GetItemStatus ("CUBE") == DISPOSED) {
						if (roomLgt) {
							baseStr = "2W_LINE_LGTON_CUBE";
						} else {
							baseStr = "2W_LINE_CUBE";
						}
					} else if (roomLgt) {
						baseStr = "2W_LINE_LGTON";
					} else {
						baseStr = "2W_LINE";
					}
				} else if (GetItemStatus ("CUBE") == DISPOSED) {
					baseStr = "2W_LGTON_CUBE";
				} else {
					baseStr = "2W_LGTON";
				}
				// The camera is an overlay on top of whichever 2W base was chosen.
				if (GetItemStatus ("CAMERA") == ORIGIN) {
					ol1Str = "2W_CAMERA";
				}
			} else if (directionName == "2S" && GetItemStatus ("BAMBOO") == ORIGIN) {
				baseStr = "2S_BAMBOO";
			}
			// Room images live under "Room/"; only paths that are not "BLANK" get the prefix.
			AddScenePrefix ("Room/");
		} else {
			//クローズアップ画面
			baseStr = sceneName;
			// Same step order as the 2E room view, drawn for the bonfire close-up.
			if (sceneName == "BONFIRE") {
				if (fishGimmick) {
					if (GetItemStatus ("BAKED_FISH") == ORIGIN) {
						baseStr = "BONFIRE_BAKEDFISH";
					} else {
						baseStr = "BONFIRE_FIRE";
					}
				} else if (GetItemStatus ("FISH_SKEWER") == DISPOSED) {
					baseStr = "BONFIRE_FISH";
				} else if (GetItemStatus ("MATCH") == DISPOSED) {
					baseStr = "BONFIRE_FIRE";
				} else if (GetItemStatus ("TRASH") == DISPOSED) {
					baseStr = "BONFIRE_TRASH";
				} else if (GetItemStatus ("FIREWOOD") == DISPOSED) {
					baseStr = "BONFIRE_FIREWOOD";
				}
			}
			if (sceneName == "GROUND" && GetItemStatus ("SKEWER") == ORIGIN) {
				baseStr = "GROUND_SKEWER";
			}
			// The tree shows the orange until it is picked. After that, with the ladder placed and
			// MATCH still untaken, it shows the ladder, and the nail too until it is taken.
			if (sceneName == "TREE") {
				if (GetItemStatus ("ORANGE") == ORIGIN) {
					baseStr = "TREE_ORANGE";
				} else if (GetItemStatus ("MATCH") == ORIGIN && GetItemStatus ("LADDER") == DISPOSED) {
					if (GetItemStatus ("NAIL") == ORIGIN) {
						baseStr = "TREE_LADDER_NAIL";
					} else {
						baseStr = "TREE_LADDER";
					}
				}
			}
			if (sceneName == "TOP" && GetItemStatus ("CUBE") == ORIGIN) {
				baseStr = "TOP_CUBE";
			}
			// The frame is open while sceneLook is set, showing the pliers until taken. After the
			// cube is placed it shows the cube; otherwise it draws the four dial overlays, for
			// example frameDial0 at 3 draws "FRAME0_3".
			if (sceneName == "FRAME") {
				if (sceneLook) {
					if (GetItemStatus ("PLIERS") == ORIGIN) {
						baseStr = "FRAME_OPEN_PLIERS";
					} else {
						baseStr = "FRAME_OPEN";
					}
				} else if (GetItemStatus ("CUBE") == DISPOSED) {
					baseStr = "FRAME_CUBE";
				} else {
					ol1Str = "FRAME0_" + frameDial0;
					ol2Str = "FRAME1_" + frameDial1;
					ol3Str = "FRAME2_" + frameDial2;
					ol4Str = "FRAME3_" + frameDial3;
				}
			}
			if (sceneName == "DUSTBOX" && GetItemStatus ("TRASH") == ORIGIN) {
				baseStr = "DUSTBOX_TRASH";
			}
			// The kotatsu close-up shows the match once matchGimmick is set. After the second
			// bottle is used it shows the sake until that puzzle is solved, then the red key until
			// it is taken.
			if (sceneName == "CHOCO") {
				if (matchGimmick && GetItemStatus ("MATCH") == ORIGIN) {
					baseStr = "CHOCO_MATCH";
				} else if (GetItemStatus ("BOTTLE2") == DISPOSED) {
					if (sakeGimmick) {
						if (GetItemStatus ("REDKEY") == ORIGIN) {
							baseStr = "CHOCO_KEY";
						}
					} else {
						baseStr = "CHOCO_SAKE";
					}
				}
			}
			if (sceneName == "DRAWER1" && drawer1Open) {
				if (GetItemStatus ("SCISSOR") == ORIGIN) {
					baseStr = "DRAWER1_OPEN_SCISSOR";
				} else {
					baseStr = "DRAWER1_OPEN";
				}
			}
			if (sceneName == "DRAWER2" && drawer2Open) {
				if (GetItemStatus ("BOTTLE") == ORIGIN) {
					baseStr = "DRAWER2_OPEN_BOTTLE";
				} else {
					baseStr = "DRAWER2_OPEN";
				}
			}
			if (sceneName == "DRAWER3" && drawer3Open) {
				if (GetItemStatus ("AX") == ORIGIN) {
					baseStr = "DRAWER3_OPEN_AX";
				} else {
					baseStr = "DRAWER3_OPEN";
				}
			}
			if (sceneName == "CABINET" && GetItemStatus ("CAMERA") == ORIGIN) {
				ol1Str = "CABINET_CAMERA";
			}
			// The bear holds the camera until it is taken. The hint overlay shows after its face
			// is tapped, in a variant chosen by the orange and mimicGimmick.
			if (sceneName == "BEAR") {
				if (GetItemStatus ("CAMERA") == ORIGIN) {
					baseStr = "BEAR_CAMERA";
				}
				if (sceneLook2) {
					if (GetItemStatus ("ORANGE") == DISPOSED && !mimicGimmick) {
						ol1Str = "BEAR_HINT1";
					} else {
						ol1Str = "BEAR_HINT2";
					}
				}
			}
			if (sceneName == "POND" && pondDig) {
				baseStr = "POND_HOLE";
			}
			if (sceneName == "BIRD" && japanMode) {
				baseStr = "BIRD_J";
			}
			if (sceneName == "BIRD2" && japanMode) {
				baseStr = "BIRD2_J";
			}
			// The mimic has three stages: undug, where it opens with the scoop after mimicGimmick;
			// dug; and dug with lastMimicGimmick, where sceneLook opens it to show the green key.
			if (sceneName == "MIMIC") {
				if (mimicDig) {
					if (lastMimicGimmick) {
						if (sceneLook) {
							if (GetItemStatus ("GREENKEY") == ORIGIN) {
								baseStr = "MIMIC_DIG_OPEN_KEY";
							} else {
								baseStr = "MIMIC_DIG_OPEN";
							}
						} else {
							baseStr = "MIMIC_DIG";
							ol1Str = "MIMIC_DIG_L";
							ol2Str = "MIMIC_DIG_R";
						}
					} else {
						baseStr = "MIMIC_DIG";
					}
				} else if (mimicGimmick && GetItemStatus ("SCOOP") == ORIGIN) {
					if (sceneLook) {
						baseStr = "MIMIC_OPEN_SCOOP";
					} else {
						ol1Str = "MIMIC_L";
						ol2Str = "MIMIC_R";
					}
				}
			}
			AddScenePrefix ("CloseUp/");
		}
		//フェード
		if (entryFlag) {
			StartCoroutine (FadeIn (1.0f, 2.0f, false));
		} else if (fadeFlag) {
			StartCoroutine (FadeIn (0.8f, 0.5f, true));
		} else {
			fadingSprite.sprite = null;
		}
		//画像をセット
		string[] layerStr = { baseStr, ol1Str, ol2Str, ol3Str, ol4Str, ol5Str, ol6Str, ol7Str, ol8Str, ol9Str, ol10Str, ol11Str };
		for (int i = 0; i < layerStr.Length; i++) {
			if (layerStr [i] != "BLANK") {
				SetSceneImage (layerStr [i], i);
			}
		}
		//BGM
		string floor = directionName.Substring (0, 1);
		if (floor == "1") {
			if (springDoorOpen) {
				if (!birdSingSound.isPlaying) {
					birdSingSound.Play ();
				}
				themeSound.Stop ();
				windSound.Stop ();
			} else {
				if (!windSound.isPlaying) {
					windSound.Play ();
				}
				birdSingSound.Stop ();
				themeSound.Stop ();
			}
		} else if (floor == "2") {
			if (!themeSound.isPlaying) {
				themeSound.Play ();
			}
			birdSingSound.Stop ();
			windSound.Stop ();
		} else {
			themeSound.Stop ();
			birdSingSound.Stop ();
			windSound.Stop ();
		}
		// Pickup sound for GotItemProcedure, played once and then cleared.
		if (gotItem) {
			getItemSound.Play ();
			gotItem = false;
		}
		// Refreshes the buttons and item boxes, then lets Unity free sprites no longer referenced
		// after the swap.
		ChangeDirectionButton ();
		DisplayItems ();
		Resources.UnloadUnusedAssets ();
	}

	//写真の画像名をセット
	void SetPhotoStr(string[] photo){
		// Copies a stored photo's 11 paths onto layers 0 to 10 and puts the photo frame on layer
		// 11. The paths already carry their folder prefix, because they were saved after SetScene
		// had added it.
		baseStr = photo [0];
		ol1Str = photo [1];
		ol2Str = photo [2];
		ol3Str = photo [3];
		ol4Str = photo [4];
		ol5Str = photo [5];
		ol6Str = photo [6];
		ol7Str = photo [7];
		ol8Str = photo [8];
		ol9Str = photo [9];
		ol10Str = photo [10];
		ol11Str = "Item/PHOTOFRAME";
	}

	//帽子の色の記号
	string HatColorName(int color){
		// Returns null for any other value, which SetScene treats as no hat.
		switch (color) {
		case PURPLE:
			return "P";
		case GREEN:
			return "G";
		case RED:
			return "R";
		case BLUE:
			return "B";
		default:
			return null;
		}
	}

	//画像名にフォルダを付ける
	void AddScenePrefix(string prefix){
		// Only layers that hold an image get the folder prefix, so "BLANK" keeps meaning empty.
		if (baseStr != "BLANK") baseStr = prefix + baseStr;
		if (ol1Str != "BLANK") ol1Str = prefix + ol1Str;
		if (ol2Str != "BLANK") ol2Str = prefix + ol2Str;
		if (ol3Str != "BLANK") ol3Str = prefix + ol3Str;
		if (ol4Str != "BLANK") ol4Str = prefix + ol4Str;
		if (ol5Str != "BLANK") ol5Str = prefix + ol5Str;
		if (ol6Str != "BLANK") ol6Str = prefix + ol6Str;
		if (ol7Str != "BLANK") ol7Str = prefix + ol7Str;
		if (ol8Str != "BLANK") ol8Str = prefix + ol8Str;
		if (ol9Str != "BLANK") ol9Str = prefix + ol9Str;
		if (ol10Str != "BLANK") ol10Str = prefix + ol10Str;
		if (ol11Str != "BLANK") ol11Str = prefix + ol11Str;
	}

	//クリック
	public void CheckAction(){
		// In item mode taps act on the enlarged item: cycling photos, opening the locked bottle,
		// toggling the match and combining the shown item with the one selected in a box.
		if (itemMode) { 
			//アイテムを使用
			//カメラ
			if (currentItemName == "CAMERA" && CheckTouchPos(allPos)) { 
				// Each tap steps to the next photo; a slot whose base is "BLANK", or stepping past
				// 5, goes back to 0, the camera alone. Example: with only photo1 and photo2
				// stored, taps give 1, 2, then 0 at photo3. There is no return here, so the redraw
				// at the end shows the change.
				nowPhoto++; 
				switch (nowPhoto) {
				case 0: 
					break; 
				case 1: 
					break;
				case 2: 
					if (photo2 [0] == "BLANK") { 
						nowPhoto = 0; 
					}
					break; 
				case 3: 
					if (photo3 [0] == "BLANK") { 
						nowPhoto = 0; 
					}
					break; 
				case 4: 
					if (photo4 [0] == "BLANK") { 
						nowPhoto = 0; 
					}
					break; 
				case 5: 
					if (photo5 [0] == "BLANK") { 
						nowPhoto = 0; 
					}
					break; 
				default: 
					nowPhoto = 0; 
					break; 
				} 
			}
			//カギのかかったビン
			if (currentItemName == "BOTTLE" && CheckTouchPos(allPos)) { 
				pongSound.Play(); 
				SetItemStatus ("BOTTLE", DISPOSED, true); 
				GotItemProcedure ("BOTTLE2", false); 
				return;
			}
			//竹を取る
			if (currentItemName == "BAMBOO" && hotItemName == "LINE" && CheckTouchPos(allPos)) { 
				SetItemStatus ("BAMBOO", DISPOSED, true); 
				SetItemStatus ("LINE", DISPOSED, true); 
				GotItemProcedure ("BAMBOOLINE", true); 
				return;
			}
			if (currentItemName == "LINE" && hotItemName == "BAMBOO" && CheckTouchPos(allPos)) { 
				SetItemStatus ("BAMBOO", DISPOSED, true); 
				SetItemStatus ("LINE", DISPOSED, true); 
				GotItemProcedure ("BAMBOOLINE", true); 
				return;
			}
			//鯛
			if (currentItemName == "BAMBOOLINE" && hotItemName == "NAIL" && CheckTouchPos(allPos)) { 
				SetItemStatus ("BAMBOOLINE", DISPOSED, true); 
				SetItemStatus ("NAIL", DISPOSED, true); 
				GotItemProcedure ("TACKLE", true); 
				return;
			}
			if (currentItemName == "NAIL" && hotItemName == "BAMBOOLINE" && CheckTouchPos(allPos)) { 
				SetItemStatus ("BAMBOOLINE", DISPOSED, true); 
				SetItemStatus ("NAIL", DISPOSED, true); 
				GotItemProcedure ("TACKLE", true); 
				return;
			}
			//マッチ
			if (currentItemName == "MATCH" && CheckTouchPos(allPos)) { 
				// Opens or closes the match on each tap in the play area.
				if (itemLook) {
					itemLook = false; 
				} else { 
					itemLook = true; 
				} 
			}
			//焼き魚
			if (currentItemName == "FISH" && hotItemName == "SKEWER" && CheckTouchPos(allPos)) { 
				dropSound.Play(); 
				SetItemStatus ("FISH", DISPOSED, true); 
				SetItemStatus ("SKEWER", DISPOSED, true); 
				GotItemProcedure ("FISH_SKEWER", false); 
				return;
			}
			if (currentItemName == "SKEWER" && hotItemName == "FISH" && CheckTouchPos(allPos)) { 
				dropSound.Play(); 
				SetItemStatus ("FISH", DISPOSED, true); 
				SetItemStatus ("SKEWER", DISPOSED, true); 
				GotItemProcedure ("FISH_SKEWER", false); 
				return;
			}
		} else { 
			//カメラと合わせると撮影
			if (hotItemName == "CAMERA" && CheckTouchPos(cameraShotPos)) {
				StartCoroutine (CameraFlashAnime ());
				return;
			} else if (sceneName == "BLANK") { 
				//通常画面での判定
				if (directionName == "1N") { 
					if (CheckTouchPos(bearPos)) { 
						// The bear close-up stays reachable until mimicGimmick is set, and after
						// that only while CAMERA is still there.
						if (!mimicGimmick || GetItemStatus("CAMERA") == ORIGIN) {
							sceneName = "BEAR"; 
						}
					} else if (CheckTouchPos(iglooPos)) { 
						// Once its door is open, the igloo leads to 2N with a fade and a save.
						// Before that it opens the door close-up; after the spring door opens it
						// does nothing.
						if (!springDoorOpen) { 
							if (iglooDoorOpen) { 
								directionName = "2N"; 
								fadeFlag = true;
								SaveData(); 
							} else { 
								sceneName = "IGLOO_DOOR";
							} 
						}
					} else if (CheckTouchPos(treePos) && GetItemStatus ("FIREWOOD") == ORIGIN) { 
						sceneName = "TREE";
					}
				} else if (directionName == "1E") { 
					if (CheckTouchPos(pondPos) && GetItemStatus ("FISH") == ORIGIN) { 
						sceneName = "POND";
					} else if (CheckTouchPos(mimicPos) && GetItemStatus ("GREENKEY") == ORIGIN) { 
						// With the scoop selected, the mimic is dug straight from the room view.
						if (hotItemName == "SCOOP" && !mimicDig) { 
							StartCoroutine (DigMimicAnime ());
							return;
						} else { 
							sceneName = "MIMIC";
						}
					}
				} else if (directionName == "1W") { 
					// The door plays the ending once the spring door is open, opens with the green
					// key, and otherwise flashes the locked image for 0.3 s.
					if (CheckTouchPos(doorPos)) { 
						Debug.Log("C");
						if (springDoorOpen) { 
							searchSound.Play();
							StartCoroutine (EndAnime ());
							return;
						} else if (hotItemName == "GREENKEY") { 
							StartCoroutine (SpringDoorAnime ());
							return;
						} else { 
							lockedSound.Play();
							StartCoroutine (MomentAnime ("Room/1W_LOCKED", 0.3f));
							return;
						} 
					} else if (CheckTouchPos(groundPos) && GetItemStatus("SKEWER") == ORIGIN) { 
						sceneName = "GROUND";
					}
				} else if (directionName == "1S") { 
					// After the hat puzzle the fallen hats toggle up and down. Raising hat 3 and
					// tapping it again while ORANGEKEY is unpicked lowers it and gives the key.
					// While drawer3Open is true these taps do nothing.
					if (hatGimmick) { 
						if (!drawer3Open) {
							if (CheckTouchPos(fallenHat1Pos)) { 
								if (hatUp == 1) { 
									hatUp = 0; 
								} else { 
									hatUp = 1; 
								} 
								moveSound.Play(); 
								SetScene (); 
								return;
							} else if (CheckTouchPos(fallenHat2Pos)) { 
								if (hatUp == 2) { 
									hatUp = 0; 
								} else { 
									hatUp = 2; 
								} 
								moveSound.Play(); 
								SetScene (); 
								return;
							} else if (CheckTouchPos(fallenHat3Pos)) { 
								if (hatUp == 3) { 
									hatUp = 0; 
									if (GetItemStatus("ORANGEKEY") == ORIGIN) { 
										GotItemProcedure ("ORANGEKEY", true); 
										return;
									} 
								} else { 
									hatUp = 3; 
								} 
								moveSound.Play(); 
								SetScene (); 
								return;
							} else if (CheckTouchPos(fallenHat4Pos)) { 
								if (hatUp == 4) { 
									hatUp = 0; 
								} else { 
									hatUp = 4; 
								} 
								moveSound.Play(); SetScene (); 
								return;
							}
						} 
					}else if (CheckTouchPos (birdPos)) 
						{ 
							// Before the hat puzzle the bird opens its close-up, and the four hats
							// are raised or swapped through ChangeHat.
							sceneName = "BIRD";
						} else {
							if (CheckTouchPos(hat1Pos)) { 
								ChangeHat (1); 
								return;
							} else if (CheckTouchPos(hat2Pos)) { 
								ChangeHat (2); 
								return;
							} else if (CheckTouchPos(hat3Pos)) { 
								ChangeHat (3); 
								return;
							} else if (CheckTouchPos(hat4Pos)) { 
								ChangeHat (4); 
								return;
							} 
						}
				} else if (directionName == "2N") { 
					// The kotatsu opens the CHOCO close-up while the red key is still there, or
					// while the match is there after matchGimmick.
					if (CheckTouchPos(kotatsuPos) && GetItemStatus("REDKEY") == ORIGIN) { 
						sceneName = "CHOCO";
					} else if (CheckTouchPos(kotatsuPos) && matchGimmick && GetItemStatus("MATCH") == ORIGIN) { 
						sceneName = "CHOCO";
					} else if (CheckTouchPos(bearFace2Pos) && !lastMimicGimmick) { 
						if (hotItemName == "BAKED_FISH") { 
							StartCoroutine (BakedFishAnime ());
						} else if (hotItemName == "FISH_SKEWER" && !matchGimmick) { 
							StartCoroutine (GetMatchAnime ());
						} else { 
							bearVoiceSound.Play(); 
							sceneLook2 = true; 
							SetScene (); 
						} 
						return;
					}
				} else if (directionName == "2E") { 
					// The ladder opens its lock close-up until it is taken; the bonfire opens
					// until the baked fish is picked up.
					if (CheckTouchPos(ladderPos) && GetItemStatus("LADDER") == ORIGIN) { 
						sceneName = "LADDERLOCK"; 
					} else if (CheckTouchPos(bonfirePos) && GetItemStatus("BAKED_FISH") == ORIGIN) { 
						sceneName = "BONFIRE";
					}
				} else if (directionName == "2W") { 
					// With the scissors selected the cord is cut for the line; otherwise each tap
					// toggles the room light.
					if (CheckTouchPos(lumpPos) && GetItemStatus("LINE") == ORIGIN) { 
						if (hotItemName == "SCISSOR") { 
							StartCoroutine (GetLineAnime ()); 
						} else { 
							if (roomLgt) {
								roomLgt = false; 
							} else { 
								roomLgt = true; 
							} 
							clickSound.Play();
							SetScene (); 
						} 
						return;
					}else if (CheckTouchPos (dustBoxPos) && GetItemStatus ("TRASH") == ORIGIN) 
					{ 
						sceneName = "DUSTBOX"; 
					} else if (CheckTouchPos(cabinetPos)) { 
						// The cabinet stays reachable while the camera or the ax is still inside.
						if (GetItemStatus ("CAMERA") == ORIGIN || GetItemStatus ("AX") == ORIGIN) { 
							sceneName = "CABINET";
						} 
					} else if (CheckTouchPos(framePos) && GetItemStatus("PLIERS") == ORIGIN) { 
						sceneName = "FRAME"; 
					} 
				} else if (directionName == "2S") { 
					if (CheckTouchPos(bird2Pos)) { 
						sceneName = "BIRD2";
					} else if (CheckTouchPos(iglooExitPos)) { 
						// Leaves the igloo back to 1S with a fade and a save.
						directionName = "1S"; 
						fadeFlag = true;
						SaveData(); 
					} else if (CheckTouchPos(bambooPos) && GetItemStatus("BAMBOO") == ORIGIN) { 
						GotItemProcedure ("BAMBOO", true); 
						return;
					} 
				} 
			} else { 
				//クローズアップ画面での判定
				//鳥
				if (sceneName == "BIRD" || sceneName == "BIRD2") { 
					// Either bird close-up opens the hint dialog.
					if (CheckTouchPos(allPos)) { 
						OnTipsButtonClicked();
						return;
					} 
				}else if (sceneName == "BONFIRE") { 
					// The bonfire is built in order, each step needing the one before disposed:
					// FIREWOOD, then TRASH, then MATCH, then the fish skewer, which starts the
					// cooking animation. Afterwards the baked fish can be picked up.
					if (fishGimmick) { 
						if (CheckTouchPos(bakedFishPos) && GetItemStatus ("BAKED_FISH") == ORIGIN) { 
							GotItemProcedure ("BAKED_FISH", true); 
							return;
						} 
					} else if (CheckTouchPos(putBonfirePos)) { 
						if (hotItemName == "FISH_SKEWER" && GetItemStatus ("MATCH") == DISPOSED) { 
							StartCoroutine (BonfireAnime ()); 
							return;
						} else if (hotItemName == "MATCH" && GetItemStatus ("TRASH") == DISPOSED) { 
							fireSound.Play(); 
							SetItemStatus ("MATCH", DISPOSED, true); 
							return;
						} else if (hotItemName == "TRASH" && GetItemStatus ("FIREWOOD") == DISPOSED) { 
							dropSound.Play(); 
							SetItemStatus ("TRASH", DISPOSED, true); 
							return;
						} else if (hotItemName == "FIREWOOD") { 
							moveSound.Play(); 
							SetItemStatus ("FIREWOOD", DISPOSED, true); 
							return;
						} 
					} 
				} else if (sceneName == "GROUND") { 
					if (CheckTouchPos(skewerPos) && GetItemStatus ("SKEWER") == ORIGIN) { 
						GotItemProcedure ("SKEWER", true); 
						return;
					}
				} else if (sceneName == "TOP") { 
					if (CheckTouchPos(cubePos) && GetItemStatus ("CUBE") == ORIGIN) { 
						GotItemProcedure ("CUBE", true); 
						return;
					}
				} else if (sceneName == "TREE") { 
					if (CheckTouchPos(orangePos) && GetItemStatus("ORANGE") == ORIGIN) { 
						GotItemProcedure ("ORANGE", true); 
						return;
					} else if (CheckTouchPos(allPos) && hotItemName == "AX") { 
						StartCoroutine (AxAnime ());
						return;
					} else if (CheckTouchPos(nailPos) && hotItemName == "PLIERS") { 
						StartCoroutine (GetNailAnime()); 
						return;
					} else if (CheckTouchPos(allPos) && hotItemName == "LADDER") { 
						moveSound.Play(); 
						SetItemStatus ("LADDER", DISPOSED, true); 
					} else if (CheckTouchPos(treeClimbPos) && GetItemStatus("MATCH") == ORIGIN && GetItemStatus("LADDER") == DISPOSED) { 
						StockScene(); 
						sceneName = "TOP";
					}
				} else if (sceneName == "FRAME") { 
					// Once solved, the frame opens and closes with sceneLook, and the pliers
					// inside must be taken before it can be closed.
					if (frameGimmick) { 
						if (sceneLook) { 
							if (CheckTouchPos(frameAllPos)) {
								if (GetItemStatus ("PLIERS") == ORIGIN) { 
									GotItemProcedure ("PLIERS", true); 
									return;
								} else { 
									shelfOpenSound.Play(); 
									sceneLook = false; 
									SetScene (); 
									return;
								} 
							} 
						} else { 
							shelfOpenSound.Play(); 
							sceneLook = true; 
							SetScene (); 
							return;
						} 
					} else { 
						// The frame unlocks only with the cube selected and the dials at 3, 1, 4,
						// 2. Each dial tap steps 0 to 4 and wraps, so 4 goes to 5 and is reset to
						// 0.
						if (CheckTouchPos(frameAllPos) && hotItemName == "CUBE" && frameDial0 == 3 && frameDial1 == 1 && frameDial2 == 4 && frameDial3 == 2) { 
							StartCoroutine (FrameAnime());
							return;
						} else if (CheckTouchPos(frame0Pos)) { 
							frameDial0++; 
							if (frameDial0 >= 5) { 
								frameDial0 = 0; 
							} 
							clickSound.Play();
							SetScene (); 
							return;
						} else if (CheckTouchPos(frame1Pos)) { 
							frameDial1++; 
							if (frameDial1 >= 5) { 
								frameDial1 = 0; 
							} 
							clickSound.Play();
							SetScene (); 
							return;
						} else if (CheckTouchPos(frame2Pos)) { 
							frameDial2++; 
							if (frameDial2 >= 5) { 
								frameDial2 = 0; 
							} 
							clickSound.Play();
							SetScene (); 
							return;
						} else if (CheckTouchPos(frame3Pos)) { 
							frameDial3++; 
							if (frameDial3 >= 5) { 
								frameDial3 = 0; 
							} 
							clickSound.Play();
							SetScene (); 
							return;
						} 
					}
				} else if (sceneName == "DUSTBOX") { 
					if (CheckTouchPos(trashPos) && GetItemStatus ("TRASH") == ORIGIN) { 
						GotItemProcedure ("TRASH", true); 
						return;
					} 
				} else if (sceneName == "LADDERLOCK") { 
					// The red key opens the ladder lock.
					if (CheckTouchPos(ladderLockPos) && hotItemName == "REDKEY") { 
						StartCoroutine (LadderAnime ());
						return;
					} 
				} else if (sceneName == "CHOCO") { 
					// The match and the red key share redKeyPos; the match is checked first.
					if (CheckTouchPos(redKeyPos) && matchGimmick && GetItemStatus ("MATCH") == ORIGIN) { 
						GotItemProcedure ("MATCH", true); 
						return;
					} else if (GetItemStatus ("BOTTLE2") == DISPOSED) { 
						if (sakeGimmick) { 
							if (CheckTouchPos(redKeyPos) && GetItemStatus ("REDKEY") == ORIGIN) { 
								GotItemProcedure ("REDKEY", true); 
								return;
							} 
						} else { 
							if (CheckTouchPos(choco1Pos)) { 
								drinkSound.Play(); 
								StartCoroutine (MomentAnime ("CloseUp/CHOCO_SAKE1", 0.3f)); 
								if (gimmickTrigger == 3) { 
									gimmickTrigger = 4; 
								} else { 
									gimmickTrigger = 1; 
								} 
								return;
							} else if (CheckTouchPos(choco2Pos)) { 
								drinkSound.Play(); 
								StartCoroutine (MomentAnime ("CloseUp/CHOCO_SAKE2", 0.3f)); 
								if (gimmickTrigger == 1) { 
									gimmickTrigger = 2; 
								} else if (gimmickTrigger == 5) { 
									gimmickTrigger = 0; 
									StartCoroutine (ChocoAnime ()); 
								} else { 
									gimmickTrigger = 0; 
								} 
								return;
							} else if (CheckTouchPos(choco3Pos)) { 
								drinkSound.Play(); 
								StartCoroutine (MomentAnime ("CloseUp/CHOCO_SAKE3", 0.3f)); 
								if (gimmickTrigger == 2) { 
									gimmickTrigger = 3; 
								} else if (gimmickTrigger == 4) { 
									gimmickTrigger = 5; 
								} else { 
									gimmickTrigger = 0; 
								} 
								return;
							} 
						} 
					} else if (CheckTouchPos(allPos) && hotItemName == "BOTTLE2") { 
						// Before that, tapping anywhere in the close-up with BOTTLE2 selected
						// drinks it.
						SetItemStatus("BOTTLE2", DISPOSED, true); 
						drinkSound.Play(); 
						SaveData();
						SetScene (); 
						return;
					}
				} else if (sceneName == "DRAWER1") { 
					// Drawer 1 opens to the button order 1, 2, 1, 2, 2, 1, which moves
					// gimmickTrigger 1, 2, 3, 4, 5 and then starts Drawer1Anime. Once open, the
					// scissors inside can be taken.
					if (drawer1Open) { 
						if (CheckTouchPos(drawerItemPos) && GetItemStatus ("SCISSOR") == ORIGIN) { 
							GotItemProcedure ("SCISSOR", true); 
							return;
						} 
					} else { 
						if (CheckTouchPos(on1_1Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER1_ON1", 0.3f)); 
							if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else if (gimmickTrigger == 5) { 
								gimmickTrigger = 0; 
								StartCoroutine (Drawer1Anime ()); 
							} else { 
								gimmickTrigger = 1; 
							} 
							return;
						} else if (CheckTouchPos(on1_2Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER1_ON2", 0.3f)); 
							if (gimmickTrigger == 1) { 
								gimmickTrigger = 2; 
							} else if (gimmickTrigger == 3) { 
								gimmickTrigger = 4; 
							} else if (gimmickTrigger == 4) { 
								gimmickTrigger = 5; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} 
					}
				} else if (sceneName == "DRAWER2") { 
					// Drawer 2 opens to the button order 2, 1, 2, 1, 1, 2, 3, 2, which moves
					// gimmickTrigger 1 through 7 and then starts Drawer2Anime. A third button tap
					// at step three also counts.
					if (drawer2Open) { 
						if (CheckTouchPos(drawerItemPos) && GetItemStatus ("BOTTLE") == ORIGIN) { 
							GotItemProcedure ("BOTTLE", true); 
							return;
						} 
					} else { 
						if (CheckTouchPos(on2_1Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER2_ON1", 0.3f)); 
							if (gimmickTrigger == 1) { 
								gimmickTrigger = 2; 
							} else if (gimmickTrigger == 3) { 
								gimmickTrigger = 4; 
							} else if (gimmickTrigger == 4) { 
								gimmickTrigger = 5; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} else if (CheckTouchPos(on2_2Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER2_ON2", 0.3f)); 
							if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else if (gimmickTrigger == 5) { 
								gimmickTrigger = 6; 
							} else if (gimmickTrigger == 7) { 
								gimmickTrigger = 0; 
								StartCoroutine (Drawer2Anime ()); 
							} else { 
								gimmickTrigger = 1; 
							} 
							return;
						} else if (CheckTouchPos(on2_3Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER2_ON3", 0.3f)); 
							if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else if (gimmickTrigger == 6) { 
								gimmickTrigger = 7; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} 
					}
				} else if (sceneName == "DRAWER3") { 
					// Drawer 3 opens to the button order 1, 4, 2, 1, 3, 4, which moves
					// gimmickTrigger 1 to 5. The last tap opens it only once MATCH has been taken.
					if (drawer3Open) { 
						if (CheckTouchPos(drawerItemPos) && GetItemStatus ("AX") == ORIGIN) { 
							GotItemProcedure ("AX", true); 
							return;
						} 
					} else { 
						if (CheckTouchPos(on3_1Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER3_ON1", 0.3f)); 
							if (gimmickTrigger == 3) { 
								gimmickTrigger = 4; 
							} else { 
								gimmickTrigger = 1; 
							} 
							return;
						} else if (CheckTouchPos(on3_2Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER3_ON2", 0.3f)); 
							if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} else if (CheckTouchPos(on3_3Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER3_ON3", 0.3f)); 
							if (gimmickTrigger == 4) { 
								gimmickTrigger = 5; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} else if (CheckTouchPos(on3_4Pos)) { 
							clickSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/DRAWER3_ON4", 0.3f)); 
							if (gimmickTrigger == 1) { 
								gimmickTrigger = 2; 
							} else if (gimmickTrigger == 5 && GetItemStatus("MATCH") != ORIGIN) { 
								gimmickTrigger = 0; 
								StartCoroutine (Drawer3Anime ()); 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} 
					}
				} else if (sceneName == "CABINET") { 
					// A drawer is entered only while its item remains. An already open drawer
					// plays its sound and redraws here, then returns.
					if (CheckTouchPos(cabinetCameraPos) && GetItemStatus("CAMERA") == ORIGIN) { 
						GotItemProcedure ("CAMERA", true); 
						return;
					} else if (CheckTouchPos(drawer1Pos) && GetItemStatus ("SCISSOR") == ORIGIN) { 
						StockScene(); 
						if (drawer1Open) { 
							drawerSound.Play(); 
							sceneName = "DRAWER1"; 
							SetScene (); 
							return;
						} else { 
							sceneName = "DRAWER1"; 
						} 
					} else if (CheckTouchPos(drawer2Pos) && GetItemStatus ("BOTTLE") == ORIGIN) { 
						StockScene(); 
						if (drawer2Open) { 
							drawerSound.Play(); 
							sceneName = "DRAWER2"; 
							SetScene (); 
							return;
						} else { 
							sceneName = "DRAWER2"; 
						} 
					} else if (CheckTouchPos(drawer3Pos) && GetItemStatus ("AX") == ORIGIN) { 
						StockScene(); 
						if (drawer3Open) { 
							drawerSound.Play(); 
							sceneName = "DRAWER3"; 
							SetScene (); 
							return;
						} else { 
							sceneName = "DRAWER3"; 
						} 
					} 
				} else if (sceneName == "IGLOO_DOOR") { 
					// The orange key opens the igloo door; any other tap flashes the locked image.
					if (CheckTouchPos(iglooDoorPos) && !iglooDoorOpen) { 
						if (hotItemName == "ORANGEKEY") { 
							StartCoroutine (IglooDoorAnime ()); 
						} else { 
							lockedSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/IGLOO_DOOR_LOCKED", 0.3f)); 
						} 
						return;
					} 
				} else if (sceneName == "SIGNBOARD") { 
					// With the scoop selected, the signboard close-up digs the pond.
					if (CheckTouchPos(allPos) && hotItemName == "SCOOP") { 
						StartCoroutine (DigPondAnime ()); 
						return;
					} 
				} else if (sceneName == "POND") { 
					// In the pond close-up the tackle goes in the hole and the scoop digs. The
					// sign opens a deeper close-up until sakeGimmick is set.
					if (CheckTouchPos(holePos) && hotItemName == "TACKLE") { 
						StartCoroutine (PondAnime ());
						return;
					} else if (CheckTouchPos(allPos) && hotItemName == "SCOOP") { 
						StartCoroutine (DigPondAnime ()); 
						return;
					} else if (CheckTouchPos(signPos) && !sakeGimmick) { 
						StockScene(); 
						sceneName = "SIGNBOARD"; 
					} 
				} else if (sceneName == "MIMIC") { 
					// Dug mimic after the hat puzzle: with lastMimicGimmick it opens, closes and
					// gives the green key. Before that, its eyes take the order L, R, L, R, L, L,
					// R, and the last tap opens it only after the baked fish is disposed.
					if (mimicDig) { 
						if (hatGimmick) { 
							if (lastMimicGimmick) { 
								if (sceneLook) { 
									if (CheckTouchPos(greenKeyPos) && GetItemStatus ("GREENKEY") == ORIGIN) { 
										// sceneName is set to the room first, so closing the item
										// view lands on the room rather than this close-up.
										sceneLook = false; 
										sceneName = "BLANK"; 
										GotItemProcedure ("GREENKEY", true); 
										return;
									} else if (CheckTouchPos(mimicClosePos)) { 
										mimicOpenSound.Play(); 
										sceneLook = false; 
										SetScene (); 
										return;
									} 
								} else if (CheckTouchPos(mimicOpenPos) && GetItemStatus("GREENKEY") == ORIGIN) { 
									mimicOpenSound.Play(); 
									sceneLook = true; 
									SetScene (); 
									return;
								} 
							} else { 
								if (CheckTouchPos(mimicLPos)) { 
									eyeOpenSound.Play(); 
									StartCoroutine (MomentAnime ("CloseUp/MIMIC_DIG_L", 0.3f)); 
									if (gimmickTrigger == 2) { 
										gimmickTrigger = 3; 
									} else if (gimmickTrigger == 4) { 
										gimmickTrigger = 5; 
									} else if (gimmickTrigger == 5) { 
										gimmickTrigger = 6; 
									} else { 
										gimmickTrigger = 1; 
									} 
									return;
								} else if (CheckTouchPos(mimicRPos)) { 
									eyeOpenSound.Play(); 
									StartCoroutine (MomentAnime ("CloseUp/MIMIC_DIG_R", 0.3f)); 
									if (gimmickTrigger == 1) { 
										gimmickTrigger = 2; 
									} else if (gimmickTrigger == 3) { 
										gimmickTrigger = 4; 
									} else if (gimmickTrigger == 6 && GetItemStatus("BAKED_FISH") == DISPOSED) { 
										gimmickTrigger = 0; 
										StartCoroutine (LastMimicAnime ()); 
									} else { 
										gimmickTrigger = 0; 
									}
									return;
								}
							}
						} else if (CheckTouchPos (mimicSidePos) && !hatGimmick) { 
							// Before the hat puzzle, the dug mimic's side opens MIMIC_SIDE and
							// sets mimicSide, which ChangeHat requires for its solution.
							StockScene (); 
							if (!mimicSide) { 
								mimicSide = true; 
								SaveData (); 
							} 
							sceneName = "MIMIC_SIDE"; 
						} 
					} else if (mimicGimmick) { 
						// After mimicGimmick, the scoop can dig the mimic, and the mimic opens and
						// closes to give the scoop.
						if (hotItemName == "SCOOP" && CheckTouchPos(digMimicPos) && !mimicDig) { 
							StartCoroutine (DigMimicAnime ()); 
							return;
						} else if (sceneLook) { 
							if (CheckTouchPos(scoopPos) && GetItemStatus ("SCOOP") == ORIGIN) { 
								sceneLook = false; 
								sceneName = "BLANK"; 
								GotItemProcedure ("SCOOP", true); 
								return;
							} else if (CheckTouchPos(mimicClosePos)) {
								mimicOpenSound.Play(); 
								sceneLook = false; 
								SetScene (); 
								return;
							} 
						} else if (CheckTouchPos(mimicOpenPos) && GetItemStatus("SCOOP") == ORIGIN) {
							mimicOpenSound.Play(); 
							sceneLook = true; 
							SetScene (); 
							return;
						} 
					} else { 
						// Undug mimic: for example the eye order L, R, R, L, R, R, L moves
						// gimmickTrigger 1 to 6 and then starts MimicAnime.
						if (CheckTouchPos(mimicLPos)) { 
							eyeOpenSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/MIMIC_L", 0.3f)); 
							if (gimmickTrigger == 3) { 
								gimmickTrigger = 4; 
							} else if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else if (gimmickTrigger == 6) { 
								gimmickTrigger = 0; 
								StartCoroutine (MimicAnime ()); 
							} else { 
								gimmickTrigger = 1; 
							} 
							return;
						} else if (CheckTouchPos(mimicRPos)) { 
							eyeOpenSound.Play(); 
							StartCoroutine (MomentAnime ("CloseUp/MIMIC_R", 0.3f)); 
							if (gimmickTrigger == 1) { 
								gimmickTrigger = 2; 
							} else if (gimmickTrigger == 2) { 
								gimmickTrigger = 3; 
							} else if (gimmickTrigger == 4) { 
								gimmickTrigger = 5; 
							} else if (gimmickTrigger == 5) { 
								gimmickTrigger = 6; 
							} else { 
								gimmickTrigger = 0; 
							} 
							return;
						} 
					} 
				} else if (sceneName == "BEAR") { 
					// The orange goes to the bear's face; other taps on the face show its hint.
					// The camera can be taken while it is there.
					if (CheckTouchPos(bearFacePos)) { 
						if (hotItemName == "ORANGE") { 
							StartCoroutine (OrangeAnime ()); 
						} else { 
							bearVoiceSound.Play(); 
							sceneLook2 = true;
							SetScene (); 
						} 
						return;
					} else if (CheckTouchPos(bearCameraPos) && GetItemStatus("CAMERA") == ORIGIN) { 
						GotItemProcedure ("CAMERA", true); 
						return;
					} 
				} 
			} 
		}
		// Taps that reach here without an earlier return, such as opening a close-up, play the
		// search sound inside the play area and redraw once.
		if (CheckTouchPos(allPos)) { 
			searchSound.Play(); 
		}
		SetScene (); 
	}

	//アニメ

	void ChangeHat(int hatNum){ 
		// The first tap raises a hat, tapping it again lowers it, and tapping another swaps
		// colours with the raised one. Example: from PURPLE, GREEN, RED, BLUE, tapping hat 1 then
		// hat 3 gives RED, GREEN, PURPLE, BLUE.
		if (hatUp == 0) { 
			hatUp = hatNum; 
		} else if (hatNum == hatUp) { 
			hatUp = 0; 
		} else { 
			int i = hatColor [hatNum]; 
			hatColor [hatNum] = hatColor [hatUp]; 
			hatColor [hatUp] = i; 
			hatUp = 0; 
		} 
		moveSound.Play(); 
		SetScene (); 
		// Solved when the order is RED, BLUE, GREEN, PURPLE and mimicSide has been set. The check
		// runs after the redraw.
		if (hatColor [1] == RED && hatColor [2] == BLUE && hatColor [3] == GREEN && hatColor [4] == PURPLE && mimicSide) { 
			StartCoroutine (HatAnime ()); 
		} 
	}

	//カメラ
	IEnumerator CameraFlashAnime(){
		// Flashes white over 0.5 s with taps locked, then shifts the photos down one place, losing
		// photo5's old content. The layer paths from the last SetScene become photo1.
		disabledUI = true;
		cameraSound.Play ();
		time = fadetime = 0.5f;
		fadingAlpha = 1.0f; 
		fadingSprite.sprite = Resources.Load<Sprite>("ETC/WHITE");
		fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		while (fadingAlpha >= 0.0f) {
			time -= Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
			fadingAlpha = time / fadetime;
			fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
		disabledUI = false;
		for (int num = 0; num <= 10; num++) { 
			photo5 [num] = photo4 [num]; 
			photo4 [num] = photo3 [num]; 
			photo3 [num] = photo2 [num]; 
			photo2 [num] = photo1 [num];
		} 
		photo1 [0] = baseStr; 
		photo1 [1] = ol1Str; 
		photo1 [2] = ol2Str; 
		photo1 [3] = ol3Str; 
		photo1 [4] = ol4Str; 
		photo1 [5] = ol5Str; 
		photo1 [6] = ol6Str; 
		photo1 [7] = ol7Str; 
		photo1 [8] = ol8Str; 
		photo1 [9] = ol9Str; 
		photo1 [10] = ol10Str;
		// Deselects the camera, saves the photos at once and redraws.
		ClearSelectedItemBox ();
		SavePhotoData ();
		SetScene ();
	} 

	//帽子
	IEnumerator HatAnime(){
		// Waits 1.5 s, shows the hats-only image on layer 5 for 1 s, then sets hatGimmick so 1S
		// switches to the fallen-hat images, and saves.
		disabledUI = true;
		yield return new WaitForSeconds (1.5f);
		sceneChangeSound.Play();
		SetSceneImage("CloseUp/1S_HATONLY", 5);
		yield return new WaitForSeconds (1.0f);
		disabledUI = false;
		moveSound.Play();
		hatGimmick = true;
		SetScene ();
		SaveData ();
	} 

	//焼き魚
	IEnumerator BakedFishAnime(){
		// The fish is disposed and the hint hidden at once. 1.5 s later the bear speaks and the
		// hint returns in its baked-fish variant.
		disabledUI = true;
		dropSound.Play ();
		SetItemStatus("BAKED_FISH", DISPOSED, true);
		sceneLook2 = false;
		SetScene ();
		yield return new WaitForSeconds (1.5f);
		disabledUI = false;
		bearVoiceSound.Play ();
		sceneLook2 = true;
		SetScene ();
		SaveData ();
	} 

	//斧を入手
	IEnumerator AxAnime(){
		// Shows the cut tree on layer 1 for 1.5 s, then trades the ax for the firewood. sceneName
		// is set first, so closing the item view lands on the room.
		disabledUI = true;
		breakSound.Play();
		SetSceneImage("CloseUp/TREE_CUT", 1);
		yield return new WaitForSeconds (1.5f); 
		disabledUI = false;
		sceneName = "BLANK";
		SetItemStatus("AX", DISPOSED, true);
		GotItemProcedure ("FIREWOOD", true);
	} 

	//SCISSOR
	IEnumerator GetLineAnime(){
		// Trades the scissors for the line after 1 s, leaving sceneName as it is.
		disabledUI = true;
		scissorSound.Play();
		yield return new WaitForSeconds (1.0f); 
		disabledUI = false;
		SetItemStatus("SCISSOR", DISPOSED, true);
		GotItemProcedure ("LINE", true);
	} 

	//PLIERS
	IEnumerator GetNailAnime(){
		// Trades the pliers for the nail after 1 s.
		disabledUI = true;
		screwSound.Play();
		yield return new WaitForSeconds (1.0f); 
		disabledUI = false;
		SetItemStatus("PLIERS", DISPOSED, true);
		GotItemProcedure ("NAIL", true);
	} 

	//マッチ
	IEnumerator GetMatchAnime(){
		// Shows the 2N fish image on layer 1; after 1 s it sets matchGimmick and redraws the hint;
		// after 1.5 s more it flashes the sake image on layer 10; 1 s later it jumps to the CHOCO
		// close-up and saves.
		disabledUI = true;
		dropSound.Play ();
		sceneLook2 = false;
		SetScene ();
		SetSceneImage("Room/2N_FISH", 1);
		yield return new WaitForSeconds (1.0f);
		bearVoiceSound.Play ();
		matchGimmick = true;
		sceneLook2 = true;
		SetScene ();
		yield return new WaitForSeconds (1.5f);
		SetSceneImage("CloseUp/CHOCO_SAKE", 10);
		yield return new WaitForSeconds (1.0f);
		disabledUI = false;
		dropSound.Play ();
		sceneName = "CHOCO";
		SetScene ();
		SaveData ();
	}

	//釣り竿
	IEnumerator PondAnime(){
		// Trades the tackle for the fish after 1.5 s.
		disabledUI = true;
		waterSound.Play ();
		yield return new WaitForSeconds (1.5f);
		disabledUI = false; 
		SetItemStatus("TACKLE", DISPOSED, true);
		GotItemProcedure ("FISH", true);
	}

	//CUBE
	IEnumerator FrameAnime(){
		// Disposes the cube, plays the unlock sound after 1 s, and after another second opens the
		// frame with both sceneLook and frameGimmick set.
		disabledUI = true;
		dropSound.Play ();
		SetItemStatus("CUBE", DISPOSED, true);
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f);
		disabledUI = false;
		shelfOpenSound.Play ();
		sceneLook = true;
		frameGimmick = true;
		SetScene ();
		SaveData ();
	}

	//ビールとワイン
	IEnumerator ChocoAnime(){
		// After 1.5 s sets sakeGimmick, so the CHOCO close-up shows the red key, and saves.
		disabledUI = true;
		yield return new WaitForSeconds (1.5f);
		disabledUI = false; 
		dropSound.Play ();
		sakeGimmick = true;
		SetScene ();
		SaveData ();
	}

	//赤いカギ
	IEnumerator LadderAnime(){
		// Unlocks after 0.5 s, then returns to the room view and trades the red key for the
		// ladder.
		disabledUI = true;
		searchSound.Play ();
		yield return new WaitForSeconds (0.5f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f);
		disabledUI = false; 
		sceneName = "BLANK";
		SetItemStatus("REDKEY", DISPOSED, true);
		GotItemProcedure ("LADDER", true);
	}

	//引き出し
	IEnumerator Drawer1Anime(){
		// Each drawer animation waits, plays the unlock sound, waits again, then sets its open
		// flag, redraws and saves. Only drawer 1 plays the search sound first.
		disabledUI = true;
		searchSound.Play ();
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f);
		disabledUI = false; 
		drawerSound.Play ();
		drawer1Open = true;
		SetScene ();
		SaveData ();
	}

	IEnumerator Drawer2Anime(){
		disabledUI = true;
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f);
		disabledUI = false; 
		drawerSound.Play ();
		drawer2Open = true;
		SetScene ();
		SaveData ();
	}

	IEnumerator Drawer3Anime(){
		disabledUI = true;
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f);
		disabledUI = false; 
		drawerSound.Play ();
		drawer3Open = true;
		SetScene ();
		SaveData ();
	}

	//ORANGE
	IEnumerator IglooDoorAnime(){
		// Returns to the room view after 1 s, then after another second opens the door and
		// disposes ORANGEKEY. That SetItemStatus redraws 1N with the door open.
		disabledUI = true;
		searchSound.Play (); 
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		sceneName = "BLANK";
		SetScene ();
		yield return new WaitForSeconds (1.0f);
		unlock2Sound.Play ();
		disabledUI = false;
		iglooDoorOpen = true;
		SetItemStatus("ORANGEKEY", DISPOSED, true);
	}

	//GREEN
	IEnumerator SpringDoorAnime(){
		// After 2 s the spring door opens, and both the green key and the camera are disposed. The
		// second SetItemStatus redraws with the final images.
		disabledUI = true;
		searchSound.Play (); 
		yield return new WaitForSeconds (1.0f);
		unlockSound.Play ();
		yield return new WaitForSeconds (1.0f); 
		unlock2Sound.Play ();
		disabledUI = false; 
		springDoorOpen = true;
		SetItemStatus("GREENKEY", DISPOSED, true);
		SetItemStatus("CAMERA", DISPOSED, true);
	}

	//マイミック
	IEnumerator MimicAnime(){
		// After 1.5 s flashes both eyes on layers 1 and 2 for 1 s, then sets mimicGimmick and
		// opens the mimic with sceneLook so the scoop shows.
		disabledUI = true;
		yield return new WaitForSeconds (1.5f);
		sceneChangeSound.Play ();
		SetSceneImage("CloseUp/MIMIC_L", 1);
		SetSceneImage("CloseUp/MIMIC_R", 2);
		yield return new WaitForSeconds (1.0f); 
		disabledUI = false;
		mimicOpenSound.Play ();
		mimicGimmick = true; 
		sceneLook  = true;
		SetScene ();
		SaveData ();
	}

	/// <summary>
	/// Same sequence for the dug mimic, setting lastMimicGimmick so the opened mimic shows the
	/// green key.
	/// </summary>
	IEnumerator LastMimicAnime(){
		disabledUI = true;
		yield return new WaitForSeconds (1.5f);
		sceneChangeSound.Play ();
		SetSceneImage("CloseUp/MIMIC_DIG_L", 1);
		SetSceneImage("CloseUp/MIMIC_DIG_R", 2);
		yield return new WaitForSeconds (1.0f); 
		disabledUI = false;
		mimicOpenSound.Play ();
		lastMimicGimmick = true; 
		sceneLook  = true;
		SetScene ();
		SaveData ();
	}

	//オレンジ
	IEnumerator OrangeAnime(){
		// Disposes the orange and hides the hint; 1 s later the bear speaks and the hint returns
		// in its new variant.
		disabledUI = true;
		dropSound.Play();
		sceneLook2 = false;
		SetItemStatus("ORANGE", DISPOSED, true);
		yield return new WaitForSeconds (1.0f); 
		disabledUI = false; 
		bearVoiceSound.Play ();
		sceneLook2 = true;
		SetScene ();
		SaveData ();
	} 

	//焼き魚
	IEnumerator BonfireAnime(){
		// Cross-fade: the cooked image goes on layer 10 and the raw one on layer 11, then layer
		// 11's material alpha drops from 1 to 0 over 2 s. The alpha is set back to 1 afterwards
		// because the material keeps its colour for later scenes.
		disabledUI = true;
		dropSound.Play ();
		SetSceneImage("CloseUp/BONFIRE_BAKEDFISH", 10);
		SetSceneImage("CloseUp/BONFIRE_FISH", 11);
		yield return new WaitForSeconds (1.0f);
		time = fadetime = 2.0f;
		fadingAlpha = 1.0f; 
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		while (fadingAlpha >= 0.0f) {
			time -= Time.deltaTime;
			yield return new WaitForSeconds (Time.deltaTime);
			fadingAlpha = time / fadetime;
			ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
		yield return new WaitForSeconds (1.0f);
		disabledUI = false;
		sceneChangeSound.Play();
		// fishGimmick switches the bonfire to its cooked images, and the SetItemStatus below
		// redraws and saves.
		fishGimmick = true;
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		SetItemStatus("FISH_SKEWER", DISPOSED, true); 
	}
		
	//マイミック移動
	IEnumerator DigMimicAnime(){
		// From the room view it waits 0.5 s; from a close-up it first returns to the room and
		// waits 1 s. Either way the cross-fade from the undug to the dug 1E image plays over the
		// room.
		disabledUI = true;
		searchSound.Play ();
		if (sceneName == "BLANK") {
			yield return new WaitForSeconds (0.5f); 
		} else { 
			sceneName = "BLANK";
			SetScene (); 
			yield return new WaitForSeconds (1.0f); 
		} 
		digSound.Play ();
		SetSceneImage("Room/1E_DIG", 10);
		SetSceneImage("Room/1E", 11);
		yield return new WaitForSeconds (1.0f);
		time = fadetime = 2.0f;
		fadingAlpha = 1.0f; 
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		while (fadingAlpha >= 0.0f) {
			time -= Time.deltaTime;
			yield return new WaitForSeconds (Time.deltaTime);
			fadingAlpha = time / fadetime;
			ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
		disabledUI = false;
		mimicDig = true;
		// The scoop is used up only once both the mimic and the pond are dug, in either order.
		if (pondDig) { 
			SetItemStatus ("SCOOP", DISPOSED, true); 
		}
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		SetScene ();
		SaveData();
	}
		
	//池を掘る
	IEnumerator DigPondAnime(){
		// Same cross-fade for the pond. It ends in the pond close-up with the back stack emptied,
		// because it can start from SIGNBOARD, one level deeper.
		disabledUI = true;
		searchSound.Play ();
		yield return new WaitForSeconds (1.0f);
		digSound.Play ();
		SetSceneImage("CloseUp/POND_HOLE", 10);
		SetSceneImage("CloseUp/POND", 11);
		yield return new WaitForSeconds (1.0f);
		time = fadetime = 2.0f;
		fadingAlpha = 1.0f; 
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		while (fadingAlpha >= 0.0f) {
			time -= Time.deltaTime;
			yield return new WaitForSeconds (Time.deltaTime);
			fadingAlpha = time / fadetime;
			ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
		disabledUI = false;
		pondDig = true;
		if (mimicDig) {
			SetItemStatus ("SCOOP", DISPOSED, true);
		}
		ClearStockScene ();
		sceneName = "POND";
		ol11Sprite.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		SetScene ();
		SaveData();
	}

	//エンド処理
	IEnumerator EndAnime(){
		float time = 0.0f;
		float fadetime = 3.0f;
		float fadingAlpha = 0.0f; 
		fadingSprite.sprite = Resources.Load<Sprite>("ETC/WHITE");
		fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		// This fades to white over 3 seconds, saves, then loads the End scene. The UI is not
		// locked here. Its clock is its own, so a fade-in still running can't hold it back.
		while (fadingAlpha <= 1.0f) {
			time += Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
			fadingAlpha = time / fadetime;
			fadingSprite.material.color = new Color (1.0f, 1.0f, 1.0f, fadingAlpha);
		}
		SaveData();
		SceneManager.LoadScene("End");
	}

	//一拍停止
	IEnumerator MomentAnime(string imgName, float waitTime){
		// Flashes an image on layer 10 without locking taps. The SetScene after waitTime clears
		// it, and any redraw sooner clears it early.
		SetSceneImage(imgName, 10);
		yield return new WaitForSeconds (waitTime);
		SetScene();
	}

	IEnumerator MomentStop(){
		// Blocks taps for 0.3 s.
		disabledUI = true;
		yield return new WaitForSeconds (0.3f);
		disabledUI = false;
	}

	//////

	//アイテムボックスをクリア
	public void ClearSelectedItemBox(){
		// Deselects all seven boxes and clears the item chosen for use on the scene.
		itemBox1.isSelected = itemBox2.isSelected = itemBox3.isSelected = itemBox4.isSelected = itemBox5.isSelected = itemBox6.isSelected = itemBox7.isSelected = false;
		hotItemName = "BLANK";
	}
		
	//シーン戻る
	public void OnGoBackButtonClicked(){
		if(disabledUI) return;
		// In item mode this closes the item and resets the photo index and match state. Otherwise
		// it pops the back stack; with sceneStock1 "CABINET" and sceneStock2 "BLANK", a drawer
		// close-up returns to CABINET and the next press to the room.
		if (itemMode) { 
			itemMode = false; 
			hotItemName = currentItemName = "BLANK"; 
			nowPhoto = 0; 
			itemLook = itemLook2 = false; 
			ClearSelectedItemBox(); 
		} else { 
			sceneName = sceneStock1; 
			sceneStock1 = sceneStock2; 
			sceneStock2 = sceneStock3; 
			sceneStock3 = sceneStock4; 
			sceneStock4 = "BLANK"; 
			// Leaving a view drops its open state, all tap-order progress and the frame dials.
			sceneLook = sceneLook2 = false; 
			gimmickTrigger = gimmickTrigger2 = 0; 
			frameDial0 = frameDial1 = frameDial2 = frameDial3 = 0; 
			hatUp = 0; 
		}
		searchSound.Play();
		SetScene();
	}

	public void OnTurnRightButtonClicked(){
		if(disabledUI) return;
        searchSound.Play();
		// The facing letter cycles N, E, S, W and the floor digit is kept, so "1W" becomes "1N".
		string dir = directionName.Substring(1, 1);
		if (dir == "N") { 
			dir = "E"; 
		} else if (dir == "E") { 
			dir = "S"; 
		} else if (dir == "S") { 
			dir = "W"; 
		} else if (dir == "W") { 
			dir = "N"; 
		} 
		sceneLook = sceneLook2 = false; 
		directionName = directionName.Substring (0, 1) + dir; 
		hatUp = 0; 
		// Hats go back to PURPLE, GREEN, RED, BLUE whenever the player turns, so the hat order
		// must be set in one visit.
		hatColor [1] = PURPLE; 
		hatColor [2] = GREEN; 
		hatColor [3] = RED; 
		hatColor [4] = BLUE;
		SetScene();
	}

	public void OnTurnLeftButtonClicked(){
		if(disabledUI) return;
		searchSound.Play();
		string dir = directionName.Substring (1, 1);
		// Reverse cycle: N, W, S, E.
		if (dir == "N") { 
			dir = "W";
		} else if (dir == "W") { 
			dir = "S"; 
		} else if (dir == "S") { 
			dir = "E"; 
		} else if (dir == "E") { 
			dir = "N";
		} 
		sceneLook = sceneLook2 = false; 
		directionName = directionName.Substring (0, 1) + dir; 
		hatUp = 0; 
		hatColor [1] = PURPLE; 
		hatColor [2] = GREEN; 
		hatColor [3] = RED; 
		hatColor [4] = BLUE;
		SetScene();
	}


	public void OnItemBox1Clicked(){
		// Empty boxes and locked taps are ignored. Box 1 may hold the left arrow, which returns to
		// the first page. Otherwise a first tap selects the item for use on the scene, and a tap
		// on the already selected box opens it in item mode.
		if(itemBox1.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox1.itemName == "LeftArrow") { 
			itemBoxPage = true; 
			hotItemName = "BLANK"; 
			ClearSelectedItemBox(); 
			SetScene (); 
			return; 
		}
		if (itemBox1.isSelected) { 
			itemBox1.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox1.isSelected = true; 
			hotItemName = itemBox1.itemName; 
		}
	}

	public void OnItemBox2Clicked(){
		// Same select-then-open behaviour as box 1, without the arrow.
		if(itemBox2.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox2.isSelected) { 
			itemBox2.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox2.isSelected = true; 
			hotItemName = itemBox2.itemName; 
		}
	}

	public void OnItemBox3Clicked(){
		if(itemBox3.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox3.isSelected) { 
			itemBox3.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox3.isSelected = true; 
			hotItemName = itemBox3.itemName; 
		}
	}

	public void OnItemBox4Clicked(){
		if(itemBox4.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox4.isSelected) { 
			itemBox4.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox4.isSelected = true; 
			hotItemName = itemBox4.itemName; 
		}
	}

	public void OnItemBox5Clicked(){
		if(itemBox5.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox5.isSelected) { 
			itemBox5.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox5.isSelected = true; 
			hotItemName = itemBox5.itemName; 
		}
	}

	public void OnItemBox6Clicked(){
		if(itemBox6.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		if (itemBox6.isSelected) { 
			itemBox6.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox6.isSelected = true; 
			hotItemName = itemBox6.itemName; 
		}
	}

	public void OnItemBox7Clicked(){
		if(itemBox7.itemName == "BLANK" || disabledUI) return;
		searchSound.Play();
		// Box 7 may hold the right arrow, which shows the second page.
		if (itemBox7.itemName == "RightArrow") { 
			itemBoxPage = false; 
			hotItemName = "BLANK"; 
			ClearSelectedItemBox(); 
			SetScene (); 
			return; 
		}
		if (itemBox7.isSelected) { 
			itemBox7.isSelected = false; 
			itemLook = false; 
			DisplayCurrentItem(); 
		} else { 
			ClearSelectedItemBox(); 
			itemBox7.isSelected = true; 
			hotItemName = itemBox7.itemName; 
		}
	}
		
	//アイテムボタンクリック
	private void DisplayCurrentItem(){
		// Moves the selected item into item mode, redraws and saves.
		currentItemName = hotItemName;
		hotItemName = "BLANK"; 
		itemMode = true;
		SetScene ();
		SaveData();
	}
		
	//ボタン表示
	void SwitchButtons(bool onOff){
		// Shows or hides every on-screen control together; the scene-loading paths hide them
		// first.
		if (onOff) { 
			buttonStat = true; 
			turnRightButton.gameObject.SetActive (true); 
			turnLeftButton.gameObject.SetActive (true); 
			goBackButton.gameObject.SetActive (true); 
			itemBox1.gameObject.SetActive (true); 
			itemBox2.gameObject.SetActive (true); 
			itemBox3.gameObject.SetActive (true); 
			itemBox4.gameObject.SetActive (true); 
			itemBox5.gameObject.SetActive (true); 
			itemBox6.gameObject.SetActive (true); 
			itemBox7.gameObject.SetActive (true); 
			itemBoxImage1.gameObject.SetActive (true); 
			itemBoxImage2.gameObject.SetActive (true); 
			itemBoxImage3.gameObject.SetActive (true); 
			itemBoxImage4.gameObject.SetActive (true); 
			itemBoxImage5.gameObject.SetActive (true); 
			itemBoxImage6.gameObject.SetActive (true); 
			itemBoxImage7.gameObject.SetActive (true); 
			informationButton.gameObject.SetActive (true); 
		} else { 
			buttonStat = false; 
			turnRightButton.gameObject.SetActive (false); 
			turnLeftButton.gameObject.SetActive (false); 
			goBackButton.gameObject.SetActive (false); 
			itemBox1.gameObject.SetActive (false); 
			itemBox2.gameObject.SetActive (false); 
			itemBox3.gameObject.SetActive (false); 
			itemBox4.gameObject.SetActive (false); 
			itemBox5.gameObject.SetActive (false); 
			itemBox6.gameObject.SetActive (false); 
			itemBox7.gameObject.SetActive (false); 
			itemBoxImage1.gameObject.SetActive (false); 
			itemBoxImage2.gameObject.SetActive (false); 
			itemBoxImage3.gameObject.SetActive (false); 
			itemBoxImage4.gameObject.SetActive (false); 
			itemBoxImage5.gameObject.SetActive (false); 
			itemBoxImage6.gameObject.SetActive (false); 
			itemBoxImage7.gameObject.SetActive (false); 
			informationButton.gameObject.SetActive (false); 
		}
	}

	//ONアイテム表示
	void ClearOwnItems(){
		for (int i = 0; i < ownItem.Length; i++) { 
			ownItem [i] = blankItem; 
		} 
	}

	void ListUpOwnItems(){
		// Rebuilds ownItem from scratch: each OWNED item takes the next free slot in item-array
		// order. Owned items beyond ownItem's length are left out.
		ClearOwnItems();
		for (int i = 0; i < item.Length; i++) { 
			if (item [i].itemStatus == OWNED) { 
				for (int j = 0; j < ownItem.Length; j++) { 
					if (ownItem[j].itemName == "BLANK") { 
						ownItem [j] = item [i]; 
						break; 
					} 
				} 
			} 
		} 
	}

	void ClearItems(){ 
		// Resets every box to the placeholder name and small image before DisplayItems fills them.
		itemBox1.itemName = itemBox2.itemName = itemBox3.itemName = itemBox4.itemName = itemBox5.itemName = itemBox6.itemName = itemBox7.itemName = blankItem.itemName; 
		itemImage1.sprite = itemImage2.sprite = itemImage3.sprite = itemImage4.sprite = itemImage5.sprite = itemImage6.sprite = itemImage7.sprite = blankItem.itemImageSmall; 
	}

	public void DisplayItems(){ 
		ListUpOwnItems(); 
		ClearItems(); 
		// Up to seven owned items fit without paging, which is when slot 7 is still blank. With
		// eight or more, page one shows slots 0 to 5 plus the right arrow in box 7, and page two
		// the left arrow in box 1 plus slots 6 to 11, so at most 12 items can be shown.
		if (ownItem [7].itemName == "BLANK") { 
			itemBox1.itemName = ownItem [0].itemName; 
			itemBox2.itemName = ownItem [1].itemName; 
			itemBox3.itemName = ownItem [2].itemName; 
			itemBox4.itemName = ownItem [3].itemName; 
			itemBox5.itemName = ownItem [4].itemName; 
			itemBox6.itemName = ownItem [5].itemName; 
			itemBox7.itemName = ownItem [6].itemName; 
			itemImage1.sprite = ownItem [0].itemImageSmall; 
			itemImage2.sprite = ownItem [1].itemImageSmall; 
			itemImage3.sprite = ownItem [2].itemImageSmall; 
			itemImage4.sprite = ownItem [3].itemImageSmall; 
			itemImage5.sprite = ownItem [4].itemImageSmall; 
			itemImage6.sprite = ownItem [5].itemImageSmall; 
			itemImage7.sprite = ownItem [6].itemImageSmall; 
		} else { 
			if (itemBoxPage) { 
				itemBox1.itemName = ownItem [0].itemName; 
				itemBox2.itemName = ownItem [1].itemName; 
				itemBox3.itemName = ownItem [2].itemName; 
				itemBox4.itemName = ownItem [3].itemName; 
				itemBox5.itemName = ownItem [4].itemName; 
				itemBox6.itemName = ownItem [5].itemName; 
				itemBox7.itemName = rightArrow.itemName; 
				itemImage1.sprite = ownItem [0].itemImageSmall; 
				itemImage2.sprite = ownItem [1].itemImageSmall; 
				itemImage3.sprite = ownItem [2].itemImageSmall; 
				itemImage4.sprite = ownItem [3].itemImageSmall; 
				itemImage5.sprite = ownItem [4].itemImageSmall; 
				itemImage6.sprite = ownItem [5].itemImageSmall; 
				itemImage7.sprite = rightArrow.itemImageSmall; 
			} else { 
				itemBox1.itemName = leftArrow.itemName; 
				itemBox2.itemName = ownItem [6].itemName; 
				itemBox3.itemName = ownItem [7].itemName; 
				itemBox4.itemName = ownItem [8].itemName; 
				itemBox5.itemName = ownItem [9].itemName; 
				itemBox6.itemName = ownItem [10].itemName; 
				itemBox7.itemName = ownItem [11].itemName; 
				itemImage1.sprite = leftArrow.itemImageSmall; 
				itemImage2.sprite = ownItem [6].itemImageSmall; 
				itemImage3.sprite = ownItem [7].itemImageSmall; 
				itemImage4.sprite = ownItem [8].itemImageSmall; 
				itemImage5.sprite = ownItem [9].itemImageSmall; 
				itemImage6.sprite = ownItem [10].itemImageSmall; 
				itemImage7.sprite = ownItem [11].itemImageSmall; 
			} 
		} 
	} 

	//画像をクリア
	void ClearSceneImage(int i) {
		// Index 0 is the base and 1 to 11 the overlays; any other index does nothing.
		switch (i) {
		case 0:
			baseSprite.sprite = null;
			break;
		case 1:
			ol1Sprite.sprite = null;
			break;
		case 2:
			ol2Sprite.sprite = null;
			break;
		case 3:
			ol3Sprite.sprite = null;
			break;
		case 4:
			ol4Sprite.sprite = null;
			break;
		case 5:
			ol5Sprite.sprite = null;
			break;
		case 6:
			ol6Sprite.sprite = null;
			break;
		case 7:
			ol7Sprite.sprite = null;
			break;
		case 8:
			ol8Sprite.sprite = null;
			break;
		case 9:
			ol9Sprite.sprite = null;
			break;
		case 10:
			ol10Sprite.sprite = null;
			break;
			case 11:
			ol11Sprite.sprite = null;
			break;
		default:
			break;
		}
	}

	//画像を表示
	void SetSceneImage(string imgName, int i) {
		// Loads the sprite from Resources by path. A path with no sprite yields null, which leaves
		// that layer empty.
		var sprite = Resources.Load<Sprite>(imgName);
		switch (i) {
		case 0:
			baseSprite.sprite = sprite;
			break;
		case 1:
			ol1Sprite.sprite = sprite;
			break;
		case 2:
			ol2Sprite.sprite = sprite;
			break;
		case 3:
			ol3Sprite.sprite = sprite;
			break;
		case 4:
			ol4Sprite.sprite = sprite;
			break;
		case 5:
			ol5Sprite.sprite = sprite;
			break;
		case 6:
			ol6Sprite.sprite = sprite;
			break;
		case 7:
			ol7Sprite.sprite = sprite;
			break;
		case 8:
			ol8Sprite.sprite = sprite;
			break;
		case 9:
			ol9Sprite.sprite = sprite;
			break;
		case 10:
			ol10Sprite.sprite = sprite;
			break;
			case 11:
			ol11Sprite.sprite = sprite;
			break;
		default:
			break;
		}
	}

	void GotItemProcedure(string str, bool snd){
		// Marks the item owned and shows it enlarged in item mode. snd decides whether the pickup
		// sound plays in the redraw that SetItemStatus performs.
		gotItem = snd;
		currentItemName = str;
		hotItemName = "BLANK";
		itemMode = true;
		SetItemStatus(str, OWNED, true);
	}

	//アラートを表示
	public void ShowAlert(bool onOff){
		if (onOff) {
			// Opening locks taps and loads the dialog sprites in the chosen language. Closing
			// hides the dialog and re-enables taps 0.5 s later through DelayFalse.
			disabledUI = true;
			rightButton.gameObject.SetActive (true);
			leftButton.gameObject.SetActive (true);
			alertImage.gameObject.SetActive (true);
			if (japanMode) {
				alertImage.sprite = Resources.Load<Sprite> ("ETC/TIPSSELECT_J");
				rightButtonImage.sprite = Resources.Load<Sprite> ("ETC/NO_J");
				leftButtonImage.sprite = Resources.Load<Sprite> ("ETC/YES_J");
			} else { 
				alertImage.sprite = Resources.Load<Sprite> ("ETC/TIPSSELECT");
				rightButtonImage.sprite = Resources.Load<Sprite> ("ETC/NO");
				leftButtonImage.sprite = Resources.Load<Sprite> ("ETC/YES");
			}

		} else {
			StartCoroutine(DelayFalse());
			rightButton.gameObject.SetActive (false);
			leftButton.gameObject.SetActive (false);
			alertImage.gameObject.SetActive (false);
		}
	}
		
	IEnumerator DelayFalse(){
		yield return new WaitForSeconds (0.5f);
		disabledUI = false;
	}
	////////////////////////////////////////////////////////////////       
	//ヒントの番号を決めて確認を表示する
	void OnTipsButtonClicked() {
		if(disabledUI) return;
		// Picks the hint for the earliest unfinished step, checked in puzzle order. Example: with
		// mimicGimmick and hatGimmick set but drawer 1 shut, tipsNum is 3.
		if (!mimicGimmick) { 
			tipsNum = 1; 
		} else if (!hatGimmick) { 
			tipsNum = 2; 
		} else if (!drawer1Open) { 
			tipsNum = 3; 
		} else if (!drawer2Open) { 
			tipsNum = 4; 
		} else if (!sakeGimmick) { 
			tipsNum = 5; 
		} else if (GetItemStatus("CUBE") != DISPOSED) { 
			tipsNum = 6; 
		} else if (GetItemStatus("PLIERS") != DISPOSED) { 
			tipsNum = 7; 
		} else if (GetItemStatus ("TACKLE") == ORIGIN) { 
			tipsNum = 8; 
		} else if (GetItemStatus ("FISH") == ORIGIN) { 
			tipsNum = 9; 
		} else if (GetItemStatus ("MATCH") == ORIGIN) { 
			tipsNum = 10; 
		} else if (!drawer3Open) { 
			tipsNum = 11; 
		} else if (GetItemStatus ("BAKED_FISH") == ORIGIN) { 
			tipsNum = 12; 
		} else { 
			tipsNum = 13; 
		}
		searchSound.Play();
		ShowAlert(true);
	}

	//Yesの処理
	public void OnLeftButtonClicked() {
		// Yes: hides all controls, covers the screen with the loading image, shows Maio if it can,
		// and saves with sceneName "BLANK" so the game resumes in the room view, then loads Tips.
		ShowAlert(false);
		SwitchButtons(false);
        fadingSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
		fadingSprite.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		if (Maio.CanShow())
           Maio.Show();
		themeSound.Stop();
		sceneName = "BLANK";
		SaveData();
		StartCoroutine(goTips());
	}

	public void OnRightButtonClicked() {
		// No: closes the dialog and returns from the bird close-up to the room view.
		searchSound.Play();
		ShowAlert(false);
		sceneName = "BLANK";
		SetScene();
	}

	//もっと読むボタンを押すと情報ページにジャンプ    
	public void OnInformationButtonClicked() {
		// Saves and loads the Info scene after a short delay.
		if(disabledUI) return;
		searchSound.Play();
		SaveData();
		StartCoroutine(GoInfo());
	}
		
	//遷移処理
	IEnumerator goTips() {
		// Saves again and waits 0.5 s before loading the Tips scene.
		searchSound.Play();
		SaveData ();
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("Tips");
	}

	//遷移処理
	IEnumerator GoInfo() {
		// Hides the controls and puts the loading image on the base layer for 0.5 s before loading
		// Info.
		SwitchButtons (false);
		baseSprite.sprite = Resources.Load<Sprite>("ETC/LOADING");
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("Info");
	}
		
	////データ
	public void LoadData(){
		// A missing CHAPTERNUM reads as 0 and starts a new game: chapter 1, all photos "BLANK",
		// the entry fade requested and everything saved. Item statuses, flags and the view then
		// keep the values this object already holds.
		chapterNum = PlayerPrefs.GetInt("CHAPTERNUM", 0);
		// StrToBool makes any value other than "True", including a missing key, false.
		japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
		if(chapterNum == 0){
			chapterNum = 1;
			disabledUI = false;
			for (int num = 0; num <= 10; num++) { 
				photo1[num] = "BLANK"; 
				photo2[num] = "BLANK"; 
				photo3[num] = "BLANK"; 
				photo4[num] = "BLANK"; 
				photo5[num] = "BLANK"; 
			} 
			entryFlag = true;
			SaveData ();
			SavePhotoData();
		} else {
			// Otherwise restores every item, flag, hat colour, the back stack and the view from
			// the same keys SaveData writes.
			LoadItemData ("AX"); 
			LoadItemData ("BAKED_FISH"); 
			LoadItemData ("BAMBOO"); 
			LoadItemData ("BAMBOOLINE"); 
			LoadItemData ("BOTTLE"); 
			LoadItemData ("BOTTLE2"); 
			LoadItemData ("CAMERA"); 
			LoadItemData ("CUBE"); 
			LoadItemData ("FIREWOOD"); 
			LoadItemData ("FISH"); 
			LoadItemData ("FISH_SKEWER"); 
			LoadItemData ("GREENKEY"); 
			LoadItemData ("LADDER"); 
			LoadItemData ("LINE"); 
			LoadItemData ("MATCH"); 
			LoadItemData ("NAIL"); 
			LoadItemData ("ORANGEKEY"); 
			LoadItemData ("PLIERS"); 
			LoadItemData ("REDKEY"); 
			LoadItemData ("SCISSOR"); 
			LoadItemData ("SCOOP"); 
			LoadItemData ("SKEWER"); 
			LoadItemData ("TACKLE"); 
			LoadItemData ("TRASH"); 
			LoadItemData ("ORANGE"); 
			springDoorOpen = StrToBool(PlayerPrefs.GetString ("FLAG0")); 
			iglooDoorOpen = StrToBool(PlayerPrefs.GetString ("FLAG1")); 
			mimicDig = StrToBool(PlayerPrefs.GetString ("FLAG2")); 
			pondDig = StrToBool(PlayerPrefs.GetString ("FLAG3")); 
			roomLgt = StrToBool(PlayerPrefs.GetString ("FLAG4")); 
			ladderLock = StrToBool(PlayerPrefs.GetString ("FLAG5")); 
			drawer1Open = StrToBool(PlayerPrefs.GetString ("FLAG6")); 
			drawer2Open = StrToBool(PlayerPrefs.GetString ("FLAG7")); 
			drawer3Open = StrToBool(PlayerPrefs.GetString ("FLAG8")); 
			mimicSide = StrToBool(PlayerPrefs.GetString ("FLAG9")); 
			mimicGimmick = StrToBool(PlayerPrefs.GetString ("FLAG10")); 
			hatGimmick = StrToBool(PlayerPrefs.GetString ("FLAG11")); 
			sakeGimmick = StrToBool(PlayerPrefs.GetString ("FLAG12")); 
			frameGimmick = StrToBool(PlayerPrefs.GetString ("FLAG13")); 
			fishGimmick = StrToBool(PlayerPrefs.GetString ("FLAG14")); 
			lastMimicGimmick = StrToBool(PlayerPrefs.GetString ("FLAG15")); 
			matchGimmick = StrToBool(PlayerPrefs.GetString ("FLAG16")); 
			// INT0 to INT3 map to hatColor[1] to [4]; a missing key reads 0, which is PURPLE.
			hatColor [1] = PlayerPrefs.GetInt ("INT0"); 
			hatColor [2] = PlayerPrefs.GetInt ("INT1"); 
			hatColor [3] = PlayerPrefs.GetInt ("INT2"); 
			hatColor [4] = PlayerPrefs.GetInt ("INT3"); 
			sceneStock1 = PlayerPrefs.GetString("SCENESTOCK1"); 
			sceneStock2 = PlayerPrefs.GetString("SCENESTOCK2"); 
			sceneStock3 = PlayerPrefs.GetString("SCENESTOCK3"); 
			sceneStock4 = PlayerPrefs.GetString("SCENESTOCK4"); 
			directionName = PlayerPrefs.GetString("DIRECTION"); 
			sceneName = PlayerPrefs.GetString("SCENE"); 
			chapterNum = PlayerPrefs.GetInt("CHAPTERNUM"); 
			tipsNum = PlayerPrefs.GetInt("TIPSNUM"); 
			buttonStat = StrToBool(PlayerPrefs.GetString("BUTTONSTAT"));
			entryFlag = StrToBool (PlayerPrefs.GetString ("ENTRYFLAG"));
		}
	}
		
	public void SaveData(){ 
		// Writes the whole game state except photos. Bools go in as "True" or "False", the form
		// StrToBool reads back, and only the item names listed here are saved.
		SaveItemData ("AX"); 
		SaveItemData ("BAKED_FISH"); 
		SaveItemData ("BAMBOO"); 
		SaveItemData ("BAMBOOLINE"); 
		SaveItemData ("BOTTLE"); 
		SaveItemData ("BOTTLE2"); 
		SaveItemData ("CAMERA"); 
		SaveItemData ("CUBE"); 
		SaveItemData ("FIREWOOD"); 
		SaveItemData ("FISH"); 
		SaveItemData ("FISH_SKEWER"); 
		SaveItemData ("GREENKEY"); 
		SaveItemData ("LADDER"); 
		SaveItemData ("LINE"); 
		SaveItemData ("MATCH"); 
		SaveItemData ("NAIL"); 
		SaveItemData ("ORANGEKEY"); 
		SaveItemData ("PLIERS"); 
		SaveItemData ("REDKEY"); 
		SaveItemData ("SCISSOR"); 
		SaveItemData ("SCOOP"); 
		SaveItemData ("SKEWER"); 
		SaveItemData ("TACKLE"); 
		SaveItemData ("TRASH"); 
		SaveItemData ("ORANGE"); 
		PlayerPrefs.SetString("FLAG0", springDoorOpen.ToString()); 
		PlayerPrefs.SetString("FLAG1", iglooDoorOpen.ToString()); 
		PlayerPrefs.SetString("FLAG2", mimicDig.ToString()); 
		PlayerPrefs.SetString("FLAG3", pondDig.ToString()); 
		PlayerPrefs.SetString("FLAG4", roomLgt.ToString()); 
		PlayerPrefs.SetString("FLAG5", ladderLock.ToString()); 
		PlayerPrefs.SetString("FLAG6", drawer1Open.ToString()); 
		PlayerPrefs.SetString("FLAG7", drawer2Open.ToString()); 
		PlayerPrefs.SetString("FLAG8", drawer3Open.ToString()); 
		PlayerPrefs.SetString("FLAG9", mimicSide.ToString()); 
		PlayerPrefs.SetString("FLAG10", mimicGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG11", hatGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG12", sakeGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG13", frameGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG14", fishGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG15", lastMimicGimmick.ToString()); 
		PlayerPrefs.SetString("FLAG16", matchGimmick.ToString()); 
		PlayerPrefs.SetInt("INT0", hatColor [1]); 
		PlayerPrefs.SetInt("INT1", hatColor [2]); 
		PlayerPrefs.SetInt("INT2", hatColor [3]); 
		PlayerPrefs.SetInt("INT3", hatColor [4]); 
		PlayerPrefs.SetString("SCENESTOCK1", sceneStock1); 
		PlayerPrefs.SetString("SCENESTOCK2", sceneStock2); 
		PlayerPrefs.SetString("SCENESTOCK3", sceneStock3); 
		PlayerPrefs.SetString("SCENESTOCK4", sceneStock4); 
		PlayerPrefs.SetString("DIRECTION", directionName); 
		PlayerPrefs.SetString("SCENE", sceneName); 
		PlayerPrefs.SetInt("CHAPTERNUM", chapterNum); 
		PlayerPrefs.SetInt("TIPSNUM", tipsNum); 
		PlayerPrefs.SetString("JAPANMODE", japanMode.ToString()); 
		PlayerPrefs.SetString("BUTTONSTAT", buttonStat.ToString());
		PlayerPrefs.SetString("ENTRYFLAG", entryFlag.ToString()); 
	}

	public void LoadPhotoData() { 
		// Keys are PHOTOn_i for photo n and layer i, and missing keys read as "BLANK".
		for (int i = 0; i <= 10; i++) { 
			string key = "PHOTO1_" + i; 
			photo1[i] = PlayerPrefs.GetString(key, "BLANK");  
			key = "PHOTO2_" + i; 
			photo2[i] = PlayerPrefs.GetString(key, "BLANK");  
			key = "PHOTO3_" + i; 
			photo3[i] = PlayerPrefs.GetString(key, "BLANK");  
			key = "PHOTO4_" + i;  
			photo4[i] = PlayerPrefs.GetString(key, "BLANK");  
			key = "PHOTO5_" + i;  
			photo5[i] = PlayerPrefs.GetString(key, "BLANK");  
		} 
	}

	public void SavePhotoData() { 
		// Writes all 55 photo paths under the same keys LoadPhotoData reads.
		for (int i = 0; i <= 10; i++) { 
			string key = "PHOTO1_" + i; 
			PlayerPrefs.SetString(key, photo1[i]);  
			key = "PHOTO2_" + i; 
			PlayerPrefs.SetString(key, photo2[i]);  
			key = "PHOTO3_" + i; 
			PlayerPrefs.SetString(key, photo3[i]);  
			key = "PHOTO4_" + i;  
			PlayerPrefs.SetString(key, photo4[i]);  
			key = "PHOTO5_" + i;  
			PlayerPrefs.SetString(key, photo5[i]);  
		} 
	}

	void SaveItemData(string str){
		// Saves the first item with that name, using the name as key. If no item matches, nothing
		// is written.
		for (int i = 0; i < item.Length; i++) { 
			if (str == item[i].itemName) {
				PlayerPrefs.SetInt(str, item[i].itemStatus); 
				break; 
			} 
		}
	}

	void LoadItemData(string str){
		// Every item with that name gets the stored value, or 0 (ORIGIN) if the key is missing.
		for (int i = 0; i < item.Length; i++) { 
			if (str == item[i].itemName) {
				item[i].itemStatus = PlayerPrefs.GetInt(str); 
			} 
		} 
	}


	//サウンドの設定
	void SetSound(){
		// Assigns sounds by component order on this object, so the AudioSources must stay in this
		// order and number at least 27.
		AudioSource[] audioSources = GetComponents<AudioSource>();
		searchSound = audioSources[0];
		getItemSound = audioSources[1];
		clickSound = audioSources[2];
		unlockSound = audioSources[3];
		unlock2Sound  = audioSources[4];
		lockedSound  = audioSources[5];
		dropSound  = audioSources[6];
		themeSound  = audioSources[7];
		cameraSound  = audioSources[8];
		doorCloseSound  = audioSources[9];
		bearVoiceSound  = audioSources[10];
		windSound  = audioSources[11];
		moveSound  = audioSources[12];
		mimicOpenSound = audioSources[13];
		eyeOpenSound = audioSources[14];
		digSound = audioSources[15];
		sceneChangeSound = audioSources[16];
		pongSound = audioSources[17];
		drawerSound = audioSources[18];
		drinkSound = audioSources[19];
		shelfOpenSound = audioSources[20];
		waterSound = audioSources[21];
		breakSound = audioSources[22];
		fireSound = audioSources[23];
		birdSingSound = audioSources[24]; 
		screwSound = audioSources[25];
		scissorSound = audioSources[26];
	}
		
	bool StrToBool(string str){
		// Only the exact string "True" counts as true.
		if(str == "True"){
			return true;
		}else{
			return false;
		}
	} 

	//タッチポイント
	void SetPos() { 
		//共通
		allPos = new TouchPoint(0f, 400f, refWidth, 1160f); 
		// All rectangles are in the 720x1280 reference space, and refWidth and refHeight reach its
		// far edges. The same area can serve several views, as CheckAction tests only the
		// rectangles of the current one.
		cameraShotPos = new TouchPoint(0f, 400f, refWidth, 1160f); 
		//1N
		doorPos = new TouchPoint (270f, 510f, 450f, 920f); 
		birdPos = new TouchPoint (360f, 510f, 540f, 700f); 
		hat1Pos = new TouchPoint (0f, 650f, 180f, 910f); 
		hat2Pos = new TouchPoint (180f, 730f, 360f, 910f); 
		hat3Pos = new TouchPoint (360f, 700f, 540f, 910f); 
		hat4Pos = new TouchPoint (540f, 570f, refWidth, 910f); 
		fallenHat1Pos = new TouchPoint (0f, 490f, 180f, 790f); 
		fallenHat2Pos = new TouchPoint (180f, 490f, 360f, 790f);
		fallenHat3Pos = new TouchPoint (360f, 490f, 540f, 790f);
		fallenHat4Pos = new TouchPoint (540f, 490f, refWidth, 790f);
	    iglooPos = new TouchPoint (240f, 510f, 480f, 730f); 
		bearPos = new TouchPoint (70f, 510f, 240f, 860f); 
		treePos = new TouchPoint (430f, 510f, 650f, 910f); 
		iglooDoorPos = new TouchPoint (120f, 530f, 600f, 880f); 
		//1E
		mimicPos = new TouchPoint (350f, 510f, refWidth, 760f); 
		mimicLPos = new TouchPoint (60f, 890f, 290f, 1050f); 
		mimicRPos = new TouchPoint (430f, 890f, 660f, 1050f); 
		mimicOpenPos = new TouchPoint (0f, 730f, refWidth, 1050f); 
		mimicClosePos = new TouchPoint (0f, 960f, refWidth, 1160f); 
		pondPos = new TouchPoint (170f, 510f, 350f, 760f); 
		bearCameraPos = new TouchPoint (230f, 770f, 490f, 920f); 
		bearFacePos = new TouchPoint (170f, 500f, 550f, 770f); 
		bearFace2Pos = new TouchPoint (210f, 630f, 510f, 950f); 
		scoopPos = new TouchPoint (100f, 760f, 300f, 950f); 
		digMimicPos = new TouchPoint (0f, 600f, refWidth, 1040f); 
		mimicSidePos = new TouchPoint (0f, 500f, 230f, 800f); 
		lumpPos = new TouchPoint (50f, 500f, 230f, 980f); 
		iglooExitPos = new TouchPoint (210f, 510f, 510f, 750f); 
		bird2Pos = new TouchPoint (510f, 510f, 680f, 800f); 
		cabinetPos = new TouchPoint (230f, 500f, 490f, 880f); 
		ladderPos = new TouchPoint (0f, 960f, refWidth, 1160f); 
		bambooPos = new TouchPoint (0f, 710f, 180f, 1170f); 
		cabinetCameraPos = new TouchPoint (170f, 1130f, 380f, 1260f); 
		drawer1Pos = new TouchPoint (130f, 950f, 590f, 1130f); 
		drawer2Pos = new TouchPoint (130f, 770f, 590f, 950f); 
		drawer3Pos = new TouchPoint (130f, 590f, 590f, 770f); 
		on1_1Pos = new TouchPoint (80f, 810f, 330f, 940f); 
		on1_2Pos = new TouchPoint (390f, 810f, 640f, 940f); 
		on2_1Pos = new TouchPoint (30f, 810f, 250f, 940f); 
		on2_2Pos = new TouchPoint (250f, 810f, 470f, 940f); 
		on2_3Pos = new TouchPoint (470f, 810f, 690f, 940f); 
		on3_1Pos = new TouchPoint (80f, 925f, 360f, 1190f); 
		on3_2Pos = new TouchPoint (360f, 925f, 640f, 1190f); 
		on3_3Pos = new TouchPoint (360f, 660f, 640f, 925f); 
		on3_4Pos = new TouchPoint (80f, 660f, 360f, 925f); 
		kotatsuPos = new TouchPoint (210f, 630f, 510f, 740f); 
		drawerItemPos = new TouchPoint (80f, 760f, 640f, 1050f); 
		choco1Pos = new TouchPoint (170f, 600f, 370f, 790f); 
		choco2Pos = new TouchPoint (370f, 680f, 570f, 860f); 
		choco3Pos = new TouchPoint (460f, 860f, 640f, 1000f); 
		redKeyPos = new TouchPoint (380f, 980f, refWidth, 1150f); 
		signPos = new TouchPoint (330f, 710f, refWidth, 1010f); 
		ladderLockPos = new TouchPoint (260f, 750f, 460f, 960f); 
		dustBoxPos = new TouchPoint (490f, 500f, 600f, 630f); 
		trashPos = new TouchPoint (250f, 750f, 500f, 920f); 
		bonfirePos = new TouchPoint (170f, 460f, 550f, 760f); 
		framePos = new TouchPoint (220f, 880f, 500f, 1130f); 
		frame0Pos = new TouchPoint (170f, 890f, 330f, 1010f); 
		frame1Pos = new TouchPoint (390f, 890f, 550f, 1010f); 
		frame2Pos = new TouchPoint (310f, 770f, 410f, 910f); 
		frame3Pos = new TouchPoint (310f, 630f, 410f, 770f); 
		treeClimbPos = new TouchPoint (150f, 990f, 570f, refHeight); 
		nailPos = new TouchPoint (440f, 610f, 590f, 750f); 
		frameAllPos = new TouchPoint (80f, 550f, 640f, 1130f); 
		cubePos = new TouchPoint (150f, 740f, 510f, 1060f); 
		holePos = new TouchPoint (80f, 550f, 380f, 650f); 
		groundPos = new TouchPoint (550f, 510f, 640f, 700f); 
		skewerPos = new TouchPoint (270f, 550f, 430f, 1220f); 
		putBonfirePos = new TouchPoint (50f, 570f, 670f, 980f); 
		bakedFishPos = new TouchPoint (470f, 790f, refWidth, 1110f); 
		greenKeyPos = new TouchPoint (270f, 760f, 450f, 920f); 
		orangePos = new TouchPoint (450f, 535f, 610f, 680f); 
	}
}
