using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

    public GameObject musicClip;
    
    public Sprite PlaySprite;
    public Sprite PauseSprite;

    private GameObject SelecImage;


    // Use this for initialization
    public void Start()
    {
        // musicobj holds the music AudioSource and is found by name.
        SelecImage = GameObject.Find("musicobj");

        // IsMusic is static, so the sprite matches the choice across scene loads.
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
        SceneManager.LoadScene(1);
    }
   
    // Click Music
    public void MusicController()
    {
        // Flipping IsMusic as well as the source lets MusicManager in later scenes follow the
        // choice.
        if (MusicManager.IsMusic == true)
        {
            SelecImage.GetComponent<AudioSource>().Stop();

            MusicManager.IsMusic = false;
            GetComponent<Image>().sprite = PauseSprite;
        }

        else
        {
            SelecImage.GetComponent<AudioSource>().Play();
            MusicManager.IsMusic = true;
            GetComponent<Image>().sprite = PlaySprite;
        }
    }

}
