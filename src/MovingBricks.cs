using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MovingBricks : MonoBehaviour
{
    /// <summary>
    /// Vertical amplitude in world units, and the fixed X position.
    /// </summary>
    [SerializeField] public float Range;
    [SerializeField] public float PosX;
    public enum OccilationFuntion
    {
        Sine, Cosine
    }

    // Start is called before the first frame update	
    public void Start()
    {

        StartCoroutine(Oscillate(OccilationFuntion.Sine,Range));
    }

    IEnumerator Oscillate(OccilationFuntion method, float scalar)
    {
        while (true)
        {
            //see if method is set to sine
            if (method == OccilationFuntion.Sine)
            {

                // Y swings between -Range and +Range over about 6.28 seconds; Z stays at 0.
                transform.position = new Vector3(PosX, Mathf.Sin(Time.time) * scalar, 0);
            }
            //checks if method is set to cosine
            else if (method == OccilationFuntion.Cosine)
            {
                transform.position = new Vector3(0, Mathf.Sin(Time.time) * scalar, 0);
            }
            // Runs once per frame, after rendering.
            yield return new WaitForEndOfFrame();
        }
    }
}
