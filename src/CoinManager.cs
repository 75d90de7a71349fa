/*
 * When the coin container has no children left, the level's counterCoins is added to the saved
 * "CoinCollector" total once, with coinBool as the latch.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour
{

    public GameObject myCoins;
    public bool coinBool;

    // Use this for initialization
    void Start()
    {

        // The counter is static, so without this reset it would carry over from the previous
        // scene.
        CoinController.counterCoins = 0;

    }

    // Update is called once per frame
    void Update()
    {

        if (myCoins.transform.childCount <= 0 && coinBool == false)
        {
            PlayerPrefs.SetInt("CoinCollector", PlayerPrefs.GetInt("CoinCollector") + CoinController.counterCoins);
            coinBool = true;
            
        }

        else
        {

        }

    }
}
