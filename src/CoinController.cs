/*
 * A coin touched by a ball tagged "Red", "Blue" or "Yellow" plays the pickup sound and destroys
 * itself. It also adds one to the shared static counterCoins, but only while the saved
 * "unlockFlag" does not exceed levelInstantiate.levelId, so replaying a cleared level earns
 * nothing. CoinManager later adds that count to the saved total.
 */
using UnityEngine;

public class CoinController : MonoBehaviour
{

    public static int counterCoins = 0;
    private int CollectedCoins;

    public AudioSource coinCollect;
    private GameObject partObj;

    // Use this for initialization
    void Start()
    {
        CollectedCoins = PlayerPrefs.GetInt("CoinCollector");

        partObj = GameObject.Find("Particles");

    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "Red")
        {


            if (PlayerPrefs.GetInt("unlockFlag") > levelInstantiate.levelId)
            {
                Debug.Log("Level is already Played....");
            }
            else
                counterCoins++;



            coinCollect.Play();
            Destroy(gameObject);

            // Only the Red branch spawns the coin particle. It can run after Destroy because Unity
            // defers destruction to the end of the frame, so transform.position is still readable.
            Instantiate(partObj.GetComponent<ParticlesController>().coin, transform.position, Quaternion.identity);
        }


        if (col.gameObject.tag == "Blue")
        {
           

            if (PlayerPrefs.GetInt("unlockFlag") > levelInstantiate.levelId)
            {
                Debug.Log("Level is already Played....");
            }
            else
                counterCoins++;


            coinCollect.Play();
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "Yellow")
        {


            if (PlayerPrefs.GetInt("unlockFlag") > levelInstantiate.levelId)
            {
                Debug.Log("Level is already Played....");
            }
            else
                counterCoins++;

            coinCollect.Play();
            Destroy(gameObject);
        }


    }

}
