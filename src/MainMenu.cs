/*
 * This drives the music and play buttons. The button's Image sprite mirrors the static
 * MusicManager.IsMusic flag, and each click flips the flag and starts or stops the AudioSource on
 * the object named "musicobj".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

    public GameObject musicClip;
    
    public Sprite PlaySprite;
    public Sprite PauseSprite;

    private GameObject musicObj;


    // Use this for initialization
    public void Start()
    {
        // This lookup runs once at start, and MusicController depends on it having found the
        // object.
        musicObj = GameObject.Find("musicobj");

        if (MusicManager.IsMusic == true)
        {
            GetComponent<Image>().sprite = PlaySprite;
        }
       
        else
        {
            GetComponent<Image>().sprite = PauseSprite;
        }
    }

    //click play level GAME
    public void PlayGame()
    {
        // Scene index 1 is also the scene that ModeSelection's Escape key loads.
        SceneManager.LoadScene(1);
    }
   
    // Click Music
    public void MusicController()
    {
        if (MusicManager.IsMusic == true)
        {
            musicObj.GetComponent<AudioSource>().Stop();

            MusicManager.IsMusic = false;
            GetComponent<Image>().sprite = PauseSprite;
        }

        else
        {
            musicObj.GetComponent<AudioSource>().Play();
            MusicManager.IsMusic = true;
            GetComponent<Image>().sprite = PlaySprite;
        }
    }

}
