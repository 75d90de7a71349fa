using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour {


    public AudioSource tickSource;

	// Use this for initialization
	void Start () {

        // Replaces the inspector value with this object's own AudioSource before playing it.
        tickSource = GetComponent<AudioSource>();
        tickSource.Play();
    }
	
	// Update is called once per frame
	void Update ()
    {

    }
}
