// Stand-in for the video-ad SDK that GameController calls (an ad service is not rebuilt): once
// started it can show, and showing prints one line and raises the start, finished and closed
// events at once.
using System;

public static class Maio {
    public delegate void InitializedEventHandler();
    public delegate void ChangedCanShowEventHandler(string zoneId, bool newValue);
    public delegate void StartAdEventHandler(string zoneId);
    public delegate void FinishedAdEventHandler(string zoneId, int playtime, bool skipped, string rewardParam);
    public delegate void ClickedAdEventHandler(string zoneId);
    public delegate void ClosedAdEventHandler(string zoneId);
    public delegate void FailedEventHandler(string zoneId, string reason);

    public static event InitializedEventHandler OnInitialized;
    public static event ChangedCanShowEventHandler OnChangedCanShow;
    public static event StartAdEventHandler OnStartAd;
    public static event FinishedAdEventHandler OnFinishedAd;
    public static event ClickedAdEventHandler OnClickedAd;
    public static event ClosedAdEventHandler OnClosedAd;
    public static event FailedEventHandler OnFailed;

    static bool started;

    public static void Start(string mediaId) {
        if (started) {
            return;
        }
        started = true;
        if (OnInitialized != null) {
            OnInitialized();
        }
        if (OnChangedCanShow != null) {
            OnChangedCanShow("", true);
        }
    }

    public static bool CanShow() {
        return started;
    }

    public static void Show() {
        Console.WriteLine("ad: video");
        if (OnStartAd != null) {
            OnStartAd("");
        }
        if (OnFinishedAd != null) {
            OnFinishedAd("", 0, false, "");
        }
        if (OnClosedAd != null) {
            OnClosedAd("");
        }
    }
}
