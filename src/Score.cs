using UnityEngine;
using UnityEngine.UI;


public class Score : MonoBehaviour
{


    private Text score;

    public static int scoreValue = 0;

    // Use this for initialization
    void Start()
    {
        score = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

        // Shows the banked coin total, not the coins gathered in the current level.
        score.text = "" + PlayerPrefs.GetInt("CoinCollector");

    }
}
