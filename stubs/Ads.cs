// Stand-ins for the ad networks (not rebuilt): AdMob, AppLovin and Unity Ads. None has an
// interstitial ready unless the host says so; each show is counted and writes a line.
using System;

namespace admob
{
    public class Admob
    {
        public static bool ready;
        public static int shown;
        public static Admob Instance() => new Admob();
        public bool isInterstitialReady() => ready;
        public void showInterstitial() { shown++; Console.WriteLine("ad: AdMob interstitial"); }
    }
}

public static class AppLovin
{
    public static bool preloaded;
    public static int shown;
    public static bool HasPreloadedInterstitial() => preloaded;
    public static void ShowInterstitial() { shown++; Console.WriteLine("ad: AppLovin interstitial"); }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shown;
        public static void Show() { shown++; Console.WriteLine("ad: Unity Ads"); }
    }
}
