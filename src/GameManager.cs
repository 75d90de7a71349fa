using UnityEngine;

public class GameManager : MonoBehaviour {

    public GameObject nextLevelPanel;
    public GameObject gameOverPanel;

    /// <summary>
    /// Sent by Balls every frame once no ball is left.
    /// </summary>
    void Nextleveldb()
    {
        nextLevelPanel.SetActive(true);
    }

    /// <summary>
    /// Sent by GameOver when a ball hits the ground.
    /// </summary>
    void Gameoverdb()
    {
        gameOverPanel.SetActive(true);
    }
}
