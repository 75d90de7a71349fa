/*
 * Each call to GameSetting shows or hides the home and refresh buttons together. settingButtonBool
 * records whether they are shown and starts false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settings : MonoBehaviour {

    public bool settingButtonBool;

    public GameObject homeButton;
    public GameObject refreshButton;

    // Use this for initialization
	void Start () {

        settingButtonBool = false;


    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void GameSetting()
    {
        // For example, the first call shows both buttons and sets the flag true, and the second
        // call hides them again.
        if (settingButtonBool == true)
        {
            homeButton.SetActive(false);
            refreshButton.SetActive(false);
            settingButtonBool = false;


        }

        else
        {
           
            homeButton.SetActive(true);
            refreshButton.SetActive(true);
            settingButtonBool = true;
        }
    }
}
