using UnityEngine;

public class ClickSound : MonoBehaviour
{
    // Use this for initialization
    public static bool clicksoundbool = false;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Other scripts set this on a tap; clearing it means each request plays once.
        if (clicksoundbool)
        {
            Debug.Log(clicksoundbool);
            GetComponent<AudioSource>().Play();
            clicksoundbool = false;
        }
    }
}
