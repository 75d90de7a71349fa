using UnityEngine;

public class ParticlesController : MonoBehaviour {

    /// <summary>
    /// Particle prefabs: stone for a tapped block, coin for a coin the red ball takes, sheild for a
    /// broken shield.
    /// </summary>
    public GameObject stone;
    public GameObject coin;
    public GameObject sheild;
}
