/*
 * Each frame, once the ball container has no children left, it sends "Nextleveldb" to the main
 * camera. On the first such frame it also raises the saved "unlockFlag" by one, unless that flag
 * already exceeds levelInstantiate.levelId.
 */
using UnityEngine;
using UnityEngine.UI;

public class Balls : MonoBehaviour {

    public GameObject nextLevel;

    public GameObject myBalls;
    private bool isLevelClear;


    // Use this for initialization
    void Start () {

        isLevelClear = true;
	}
	
	// Update is called once per frame
	void Update () {

        if (myBalls.transform.childCount <= 0)
        {            
            Camera.main.SendMessage("Nextleveldb");


            if (myBalls.transform.childCount == 0 && isLevelClear == true)
            {
                
                if (PlayerPrefs.GetInt("unlockFlag") > levelInstantiate.levelId)
                {
                    Debug.Log("Level is already Played....");
                }
                else
                    PlayerPrefs.SetInt("unlockFlag", PlayerPrefs.GetInt("unlockFlag") + 1);


                // Clearing this flag means the unlock counter rises at most once per load, while
                // the camera message still repeats every frame.
                isLevelClear = false;


            }
        }
       
    }

   

}
