// A plain stand-in for the AppLovin SDK: no ad network is reached. Preloading makes one blank
// interstitial ready, showing prints that it shows and uses it up.
using System;

public static class AppLovin
{
    public static bool preloaded;

    public static bool HasPreloadedInterstitial() => preloaded;
    public static void PreloadInterstitial() => preloaded = true;

    public static void ShowInterstitial()
    {
        Console.WriteLine(preloaded ? "AppLovin shows the interstitial" : "AppLovin has no interstitial");
        preloaded = false;
    }
}
