using UnityEngine;

public class levelInstantiate : MonoBehaviour {

    /// <summary>
    /// The chosen level, zero-based; a level button sets it before the game scene loads.
    /// </summary>
    public static int levelId;

    public GameObject[] levels;

	// Use this for initialization
	void Start () {

        Instantiate(levels[levelId], transform.position, Quaternion.identity);
	}
}
