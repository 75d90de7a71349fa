using UnityEngine;
using UnityEngine.UI;


public class LevelNumber : MonoBehaviour
{

    public Text scoreValue;

    private Text levelNumber;
    private int LevelNumberId;

    // Use this for initialization
    void Start()
    {
        levelNumber = GetComponent<Text>();

        // levelId is zero-based, so levelId 0 is shown as Level 1.
        LevelNumberId = levelInstantiate.levelId + 1;
    }

    // Update is called once per frame
    void Update()
    {
        levelNumber.text = "Level " + LevelNumberId;

    }
}
