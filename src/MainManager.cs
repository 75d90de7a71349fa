/*
 * On the main screen, the Escape key toggles the rate-us panel while the saved "Rated" flag is
 * zero, and quits the app once it is non-zero. PlayGame shows an interstitial and then loads scene
 * index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ChartboostSDK;

public class MainManager: MonoBehaviour {

    public bool quitGame;
    public GameObject rateUs;
    public int escapeTapCounter;

    // Use this for initialization
    void Start () {

        escapeTapCounter = 0;

    }

    // Update is called once per frame
    void Update () {

        // Setting quitGame to true turns off all Escape handling here.
        if (quitGame == false)
        {
           
            // Escape key works on Android
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (PlayerPrefs.GetInt("Rated") == 0)
                {
                    if (rateUs.activeSelf == true)
                    {
                        rateUs.SetActive(false);
                    }

                    else
                    {
                        rateUs.SetActive(true);
                    }
                }

                else
                {
                    Application.Quit();
                }
            }

        }
      
        
    }

    public void PlayGame()
    {
        // The Chartboost ad for the Static location is tried first. Otherwise the AdMob object's
        // ShowInterstitial is called, and a Chartboost ad is cached for the next tap.
        if (Chartboost.hasInterstitial(CBLocation.Static))// check if our interstitial exists.
        {
            Chartboost.showInterstitial(CBLocation.Static);// show with a specific location parameter.
        }

        else
        {
            GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            Debug.Log("Custom Cb Pangay admob int Static");
            
            Chartboost.cacheInterstitial(CBLocation.Static);
        }


        // The scene load follows the ad call directly, without waiting for the ad to close.
        SceneManager.LoadScene(2);
    }



}
