using UnityEngine;
using UnityEngine.UI;

public class ModeController : MonoBehaviour
{
    public GameObject Lock;
    public GameObject LevelText;
    public int ModeID;

    private int ModeNumber;
   

    private bool isModeUnlock;
    public Button ModeButton;

    public Animator anim;

    // Use this for initialization
    void Start()
    {
        ModeNumber = PlayerPrefs.GetInt("unlockFlag");

        // A level is unlocked when ModeID is at most unlockFlag, so unlockFlag 3 opens ModeID 3
        // and below.
        if (ModeID <= ModeNumber)
        {
            isModeUnlock = true;
            ModeButton.interactable = true;

        }
        else
        {

            isModeUnlock = false;
            Lock.SetActive(true);
            LevelText.SetActive(false);
            anim.enabled = false;
        }

    }

	// Update is called once per frame
	void Update()
    {

    }

    // Click of the level button, before MainManager.PlayGame loads the game scene.
    public void LevelSelect()
    {
        levelInstantiate.levelId = ModeID;
    }
   
}
