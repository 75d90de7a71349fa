/*
 * Tests for the menu scene. Each test starts from the fresh state the Playing base sets up, drives
 * the example with typed click, key and send commands, then checks scene objects, Engine.scene,
 * PlayerPrefs-driven behaviour and the console text captured in Printed. The ad tests follow the
 * AdMob script's banner, interstitial and rewarded-video paths. They check the Chartboost and
 * AppLovin fallbacks through printed messages and the cached ready and preloaded state.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Playing
{
    [Fact]
    public void MusicButtonSwapsSpriteAndSoundAndTheChoiceHolds()
    {
        Play("click music");
        Assert.Equal("PauseSprite", Get<Image>("music").sprite.name);
        Assert.False(Get<AudioSource>("musicobj").isPlaying);

        // Loading the game scene must not undo the muted choice, so the sprite and silent music
        // are checked again after the scene change.
        PlayLevel("easy", "level1");
        Assert.Equal("PauseSprite", Get<Image>("music").sprite.name);
        Assert.False(Get<AudioSource>("musicobj").isPlaying);

        Play("click music");
        Assert.Equal("PlaySprite", Get<Image>("music").sprite.name);
        Assert.True(Get<AudioSource>("musicobj").isPlaying);
    }

    [Fact]
    public void PlayLoadsTheModeScene()
    {
        Play("click play");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void EscapeTogglesRateUsUntilRated()
    {
        // With no Rated key, Escape shows the rate-us panel rather than quitting, and a second
        // press hides it again.
        Play("key Escape");
        Assert.True(Shown("rateUs"));
        Play("key Escape");
        Assert.False(Shown("rateUs"));
        Assert.DoesNotContain("The game quits.", Printed);
    }

    [Fact]
    public void EscapeQuitsOnceRated()
    {
        PlayerPrefs.SetInt("Rated", 1);
        Play("key Escape");
        Assert.Contains("The game quits.", Printed);
        Assert.False(Shown("rateUs"));
    }

    [Fact]
    public void EscapeDoesNothingWithQuitGameSet()
    {
        PlayerPrefs.SetInt("Rated", 1);
        // Rated is set, so the missing quit message shows that Escape on the game scene does not
        // quit.
        PlayLevel("easy", "level1");
        Play("key Escape");
        Assert.DoesNotContain("The game quits.", Printed);
    }

    [Fact]
    public void ExitButtonQuits()
    {
        // The first Escape opens the rate-us panel, and its exit button is what quits.
        Play("key Escape", "click exit");
        Assert.Contains("The game quits.", Printed);
    }

    [Fact]
    public void PlayGameShowsAnInterstitialThenTheCachedChartboostOne()
    {
        PlayLevel("easy", "level1");
        Assert.Contains("HandleInterstitialOpened event received", Printed);
        Assert.Equal(2, Engine.scene);
        // Opening the AdMob interstitial leaves a Chartboost Static interstitial cached. The
        // Settings refresh button then shows it while staying on scene 2.
        Assert.True(Chartboost.hasInterstitial(CBLocation.Static));

        Play("click Settings", "click refresh");
        Assert.Contains("Chartboost shows the interstitial Static", Printed);
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void ShowInterstitialFallsBackToChartboostRev()
    {
        // An empty interstitial ID makes the AdMob request fail. The failure caches a Chartboost
        // Rev interstitial, which the next ShowInterstitial shows instead of an AdMob one.
        Get<GoogleMobileAdsDemoScript>("AdMob").inter_ID = "";
        Play("send AdMob RequestInterstitial", "send AdMob ShowInterstitial");
        Assert.Contains("HandleInterstitialFailedToLoad event received with message", Printed);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Rev));

        Play("send AdMob ShowInterstitial");
        Assert.Contains("Chartboost shows the interstitial Rev", Printed);
        Assert.DoesNotContain("HandleInterstitialOpened", Printed);
    }

    [Fact]
    public void AdsAreRequestedAtStartAndAdMobSurvivesSceneLoads()
    {
        // No command has run yet, so these messages come from the Program.Start call in the
        // Playing constructor.
        Assert.Contains("HandleAdLoaded event received.", Printed);
        Assert.Contains("HandleInterstitialLoaded event received.", Printed);
        Play("click play");
        Assert.True(Shown("AdMob"));
    }

    [Fact]
    public void NoBannerNorInterstitialOnceAdsAreRemoved()
    {
        PlayerPrefs.SetInt("RemoveAds", 1);
        // This is a second start. Counts of 1 mean only the constructor's start loaded a banner
        // and an interstitial, and the start with RemoveAds set loaded neither.
        Program.Start();
        Assert.Equal(1, Count("HandleAdLoaded"));
        Assert.Equal(1, Count("HandleInterstitialLoaded"));

        // Even with ads removed, the rewarded-video call leaves AppLovin and Chartboost ads
        // cached. Hiding the banner and loading a level print no NullReferenceException.
        Play("send AdMob ShowRewardBasedVideo", "send AdMob HideAd");
        Assert.True(AppLovin.HasPreloadedInterstitial());
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));
        PlayLevel("easy", "level1");
        Assert.Equal(2, Engine.scene);
        Assert.DoesNotContain("NullReferenceException", Printed);
    }

    [Fact]
    public void RewardedVideoShowsAndRewards()
    {
        Play("send AdMob RequestRewardBasedVideo", "send AdMob ShowRewardBasedVideo");
        Assert.Contains("HandleRewardBasedVideoRewarded event received for 1 reward", Printed);
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));
    }

    [Fact]
    public void RewardedVideoFallsBackToChartboostThenAppLovin()
    {
        Get<GoogleMobileAdsDemoScript>("AdMob").inter_ID = "";
        // With the AdMob interstitial failed, the first ShowRewardBasedVideo reports that
        // Chartboost is not ready and preloads AppLovin. The second uses Chartboost, and after
        // Chartboost.ready is cleared the third falls to AppLovin.
        Play("send AdMob RequestInterstitial", "send AdMob ShowRewardBasedVideo");
        Assert.Contains("chartboost based video ad is not ready yet.", Printed);
        Assert.True(AppLovin.HasPreloadedInterstitial());

        Play("send AdMob ShowRewardBasedVideo");
        Assert.Contains("Chartboost shows the rewarded video Default", Printed);

        Chartboost.ready.Clear();
        Play("send AdMob ShowRewardBasedVideo");
        Assert.Contains("AppLovin shows the interstitial", Printed);
    }

    [Fact]
    public void HideAdDestroysTheBanner()
    {
        Play("send AdMob HideAd");
        Assert.Contains("AdMob: the banner is destroyed", Printed);
    }
}
