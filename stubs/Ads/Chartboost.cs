// A plain stand-in for the Chartboost SDK: no ad network is reached. Caching makes one blank ad ready
// at a location, showing prints what it shows and uses it up.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public enum CBLocation { Default, Static, Rev }

    public static class Chartboost
    {
        public static readonly HashSet<string> ready = new HashSet<string>();

        public static bool hasInterstitial(CBLocation location) => ready.Contains("interstitial " + location);
        public static void cacheInterstitial(CBLocation location) => ready.Add("interstitial " + location);
        public static void showInterstitial(CBLocation location) => Show("interstitial " + location);
        public static bool hasRewardedVideo(CBLocation location) => ready.Contains("rewarded video " + location);
        public static void cacheRewardedVideo(CBLocation location) => ready.Add("rewarded video " + location);
        public static void showRewardedVideo(CBLocation location) => Show("rewarded video " + location);

        static void Show(string ad) => Console.WriteLine(ready.Remove(ad) ? "Chartboost shows the " + ad : "Chartboost has no " + ad);
    }
}
