/*
 * The level-select screen switches between the mode chooser and one of the easy, medium or hard
 * panels, and the cat image changes to match. BackButton restores the chooser view, and Escape
 * reloads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour {

    public GameObject ModePanel;
    public GameObject EasyModePanel;
    public GameObject MediumModePanel;
    public GameObject HardModePanel;

    public GameObject BackButtonObj;

    public Image catImage;
    public Sprite catEasy;
    public Sprite catMedium;
    public Sprite catHard;
    public Sprite catSelImage;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);

        }


    }

    /// <summary>
    /// Easy, Medium and Hard each hide the chooser and show one panel plus the back button. They
    /// leave the other difficulty panels as they are, which is why BackButton hides all three.
    /// </summary>
    public void Easy()
    {
        ModePanel.SetActive(false);
        EasyModePanel.SetActive(true);
        BackButtonObj.SetActive(true);
        catImage.sprite = catEasy;


    }

    public void Medium()
    {
        ModePanel.SetActive(false);
        MediumModePanel.SetActive(true);
        BackButtonObj.SetActive(true);
        catImage.sprite = catMedium;

    }

    public void Hard()
    {
        ModePanel.SetActive(false);
        HardModePanel.SetActive(true);
        BackButtonObj.SetActive(true);
        catImage.sprite = catHard;


    }


    public void BackButton()
    {
       
        ModePanel.SetActive(true);
        EasyModePanel.SetActive(false);
        MediumModePanel.SetActive(false);
        HardModePanel.SetActive(false);
        BackButtonObj.SetActive(false);
        // catSelImage is the sprite shown with the chooser view.
        catImage.sprite = catSelImage; 




    }    
}
