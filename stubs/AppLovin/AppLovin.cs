// Stand-in for the AppLovin SDK (global AppLovin): a rewarded ad that, once the SDK is initialized
// and the ad loaded, "plays" for one second of unscaled time and reports to the listener object
// through SendMessage("onAppLovinEventReceived", event), as the SDK does.
using UnityEngine;

public static class AppLovin
{
    const float PlaySeconds = 1f;
    static string sdkKey, listenerName;
    static bool initialized, rewardedLoaded;
    static Player player;

    public static void SetSdkKey(string key) { sdkKey = key; }
    public static void InitializeSdk() { initialized = true; }
    public static void SetUnityAdListener(string gameObjectName) { listenerName = gameObjectName; }

    // src never shows an AppLovin interstitial, so there is nothing to load.
    public static void PreloadInterstitial() { }

    public static void LoadRewardedInterstitial()
    {
        if (initialized) rewardedLoaded = true;
    }

    public static bool IsIncentInterstitialReady() { return rewardedLoaded; }

    // Plays the loaded ad, using it up; does nothing with none loaded or while one plays.
    public static void ShowRewardedInterstitial()
    {
        if (!rewardedLoaded || (player != null && player.playing)) return;
        rewardedLoaded = false;
        if (player == null)
        {
            var go = new GameObject("[AppLovin]");
            Object.DontDestroyOnLoad(go);
            player = go.AddComponent<Player>();
        }
        player.playing = true;
        player.endTime = Time.unscaledTime + PlaySeconds;
        Send("VIDEOBEGAN");
    }

    static void Send(string ev)
    {
        var listener = listenerName == null ? null : GameObject.Find(listenerName);
        if (listener != null) listener.SendMessage("onAppLovinEventReceived", ev);
    }

    // Times the playing ad in unscaled time: the listener stops scaled time while it plays.
    class Player : MonoBehaviour
    {
        public bool playing;
        public float endTime;

        void Update()
        {
            if (!playing || Time.unscaledTime < endTime) return;
            playing = false;
            Send("REWARDAPPROVEDINFO|1|coins");
            Send("VIDEOSTOPPED");
        }
    }
}
