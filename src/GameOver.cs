/*
 * This acts only on an object tagged "GameOver". A colliding Red, Blue or Yellow ball is destroyed
 * and the main camera gets "Gameoverdb", while a "Wood" object is destroyed without ending the
 * game.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Blue" && gameObject.tag == "GameOver")
        {
            Destroy(col.gameObject);
            Camera.main.SendMessage("Gameoverdb");
        }

        if (col.gameObject.tag == "Red" && gameObject.tag == "GameOver")
        {
            Destroy(col.gameObject);
            Camera.main.SendMessage("Gameoverdb");
        }

        if (col.gameObject.tag == "Yellow" && gameObject.tag == "GameOver")
        {
            Destroy(col.gameObject);
            Camera.main.SendMessage("Gameoverdb");
        }

        if (col.gameObject.tag == "Wood" && gameObject.tag == "GameOver")
        {
            Destroy(col.gameObject);
        }
    }
}
