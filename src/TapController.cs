using UnityEngine;

public class TapController : MonoBehaviour {

    public GameObject tap;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The tap hint hides once unlockFlag exceeds 1; an unset key reads 0, so the hint stays
        // shown.
        if(PlayerPrefs.GetInt("unlockFlag") > 1)
        {
            tap.SetActive(false);
        }	

		
	}
}
