// Stand-ins for the ad SDKs that the scripts call (AdMob, Heyzap, StartApp, Unity Ads, and the
// GoogleMobileAds namespace): plain stand-ins compiled with the scripts, as Unity compiles plugin
// scripts. No ad network is reached: an ad that was loaded, fetched or initialized is ready until it
// is shown; showing one writes a log line; banners are kept by instance name while shown.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api { }

public static class AdLog
{
    // Stand-in's own: the networks with an ad ready, and the ads shown, for a host to see.
    public static readonly HashSet<string> ready = new HashSet<string>();
    public static readonly List<string> shown = new List<string>();

    public static void Reset()
    {
        ready.Clear();
        shown.Clear();
        admob.Admob.Instance().banners.Clear();
    }

    internal static void Show(string network)
    {
        if (!ready.Remove(network)) return;
        shown.Add(network);
        Debug.Log("ad shown: " + network);
    }
}

namespace admob
{
    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_RIGHT = 2, BOTTOM_CENTER = 3;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        // Stand-in's own: the banners up, by instance name.
        public readonly HashSet<string> banners = new HashSet<string>();

        public static Admob Instance() { return instance; }
        public void initAdmob(string bannerID, string interstitialID) { }
        public void loadInterstitial() { AdLog.ready.Add("admob"); }
        public bool isInterstitialReady() { return AdLog.ready.Contains("admob"); }
        public void showInterstitial() { AdLog.Show("admob"); }
        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) { banners.Add(instanceName); }
        public void removeBanner(string instanceName) { banners.Remove(instanceName); }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherID, int options) { }
    }

    public static class HZInterstitialAd
    {
        public static void fetch() { AdLog.ready.Add("heyzap"); }
        public static bool isAvailable() { return AdLog.ready.Contains("heyzap"); }
        public static void show() { AdLog.Show("heyzap"); }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { AdLog.ready.Add("startapp"); }
        public static void showAd() { AdLog.Show("startapp"); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameID) { AdLog.ready.Add("unity"); }
        public static bool IsReady() { return AdLog.ready.Contains("unity"); }
        public static void Show() { AdLog.Show("unity"); }
    }
}
