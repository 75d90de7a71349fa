using UnityEngine;

public class MusicManager : MonoBehaviour {
    /// <summary>
    /// Static and true by default, so music starts on launch; the choice is not saved between runs.
    /// </summary>
    public static bool IsMusic=true;
	// Use this for initialization
	void Start ()
    {
        if (IsMusic == true)
        {
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().Stop();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
