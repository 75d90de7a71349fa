using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using ChartboostSDK;


public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public string banner_ID, inter_ID, rewarded_ID,  bannerIOS_ID, interIOS_ID, rewardedIOS_ID;

	private BannerView bannerView;
	private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    float deltaTime = 0.0f;
    private static string outputMessage = string.Empty;
	


    public static string OutputMessage {
    set {
      outputMessage = value;
      }
    }
    

	void Start()
	{
        DontDestroyOnLoad(gameObject);

      rewardBasedVideo = RewardBasedVideoAd.Instance;


      // Called when an ad request has successfully loaded.
      rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
      // Called when an ad request failed to load.
      rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
      // Called when an ad is shown.
      rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
      // Called when the ad starts to play.
      rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
      // Called when the user should be rewarded for watching a video.
      rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
      // Called when the ad is closed.
      rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
      // Called when the ad click caused the user to leave the application.
      rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication; 
      
      //LOAD INTERSITIAL AND BANNER IF REMOVE ADS NOT PURCHASED
        if(PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            this.RequestBanner();
            this.RequestInterstitial(); 
        }
      
		
	}


	public void RequestBanner()
    {
       
	#if UNITY_EDITOR
        string adUnitId = banner_ID;
	#elif UNITY_ANDROID
        string adUnitId = banner_ID; 
        
	#else
        string adUnitId = bannerIOS_ID;
	#endif

        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
       


        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += this.HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += this.HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

        // Create an ad request.
        AdRequest request = createAdRequest();
        // Load the banner with the request.
        bannerView.LoadAd(request);
	}

  
	public void RequestInterstitial()
	{  
#if UNITY_EDITOR
		string adUnitId = inter_ID;
#elif UNITY_ANDROID
	    string adUnitId = inter_ID;
#else
	    string adUnitId = interIOS_ID;
#endif
        // Destroy the old interstitial before creating a new one.
        if (interstitial != null)
            interstitial.Destroy();

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        interstitial.LoadAd(createAdRequest());        		

	}


    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
        
    }
     

    public void RequestRewardBasedVideo()
    
     {
#if UNITY_EDITOR
        string adUnitId = rewarded_ID;
#elif UNITY_ANDROID
        string adUnitId =rewarded_ID;
#else
        string adUnitId = rewardedIOS_ID;
#endif

        this.rewardBasedVideo.LoadAd(this.createAdRequest(), adUnitId);
    }

    

    public void ShowInterstitial()
    {


        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
        else
        {
            if (Chartboost.hasInterstitial(CBLocation.Rev))// check if our interstitial exists.
             {
                 Chartboost.showInterstitial(CBLocation.Rev);// show with a specific location parameter.
             }
            else
                {
                    Debug.Log("Custom Cb Pangay admob int Rev");
                    Chartboost.cacheInterstitial(CBLocation.Rev);
                }
            print("Interstitial is not ready yet.");
        }
    }



    public void ShowInterstitialRewarded()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
        else
        {
            if (AppLovin.HasPreloadedInterstitial())
            {
                Debug.Log("Cb Pangay failover from Main Menu AppLovin");
                AppLovin.ShowInterstitial();
            }
            else
            {
                AppLovin.PreloadInterstitial();
            }
                
            
            print("Interstitial is not ready yet.");
        }
    }







    public void ShowRewardBasedVideo()
    {
      
        if(rewardBasedVideo.IsLoaded())
            rewardBasedVideo.Show();
        
        else
        {
            print("AdMob Reward based video ad is not ready yet.");


            if (Chartboost.hasRewardedVideo(CBLocation.Default))// check if our rewarded video exists.
            {
                Chartboost.showRewardedVideo(CBLocation.Default);// show with a specific location parameter.
            }
            
            else
            {
                print("chartboost based video ad is not ready yet.");
                
                ShowInterstitialRewarded();
            }


        }
        
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        
    }


    public void HideAd()
    {
        if (bannerView != null)
            bannerView.Destroy();        
    }


    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received.");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion

}
