using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example at the menu with nothing left behind, and plays typed commands.
public abstract class Playing
{
    readonly StringWriter output = new StringWriter();

    protected Playing()
    {
        PlayerPrefs.DeleteAll();
        ClickSound.clicksoundbool = false;
        MusicManager.IsMusic = true;
        CoinController.counterCoins = 0;
        levelInstantiate.levelId = 0;
        Chartboost.ready.Clear();
        AppLovin.preloaded = false;
        RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
        Console.SetOut(output);
        Program.Start();
    }

    protected static void Play(params string[] commands) => Array.ForEach(commands, Program.Run);

    // From the menu to the game scene with that level, unlockFlag set before the levels show.
    protected static void PlayLevel(string panel, string level, int unlockFlag = 0)
    {
        PlayerPrefs.SetInt("unlockFlag", unlockFlag);
        Play("click play", "click " + panel, "click " + level);
    }

    protected string Printed => output.ToString();

    protected int Count(string line) => Printed.Split(line).Length - 1;

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
