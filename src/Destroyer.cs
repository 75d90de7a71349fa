using UnityEngine;

public class Destroyer : MonoBehaviour {

    private GameObject partObj;
	// Use this for initialization
	void Start () {

        partObj = GameObject.Find("Particles");

    }
	
	// Update is called once per frame
	void Update ()
    {
		

	}

    /// <summary>
    /// A tap removes the block, asks ClickSound to play and spawns stone particles in its place.
    /// </summary>
    void OnMouseDown()
    {



        ClickSound.clicksoundbool = true;

        Destroy(gameObject);
        Instantiate(partObj.GetComponent<ParticlesController>().stone, transform.position, Quaternion.identity);
    }
}
