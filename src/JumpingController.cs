/*
 * A ball tagged Red, Blue or Yellow gets a push when it collides with an object tagged "Jumping".
 * All three tag branches apply the same forces.
 */
using UnityEngine;

public class JumpingController : MonoBehaviour {

    public Rigidbody2D rb;
    public float UpSpeed;
    public float LeftSpeed;
    public float RightSpeed;

    // Use this for initialization
    void Start () {

        rb = GetComponent<Rigidbody2D>();

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Jumping" && gameObject.tag == "Red")
        {
            // The three forces add up: with UpSpeed 300, LeftSpeed 50 and RightSpeed 20, the net
            // force is (-30, 300), so the two side forces partly cancel.
            rb.AddForce(Vector2.up * UpSpeed);
            rb.AddForce(Vector2.left * LeftSpeed);
            rb.AddForce(Vector2.right * RightSpeed);

        }


        if (col.gameObject.tag == "Jumping" && gameObject.tag == "Blue")
        {
            rb.AddForce(Vector2.up * UpSpeed);
            rb.AddForce(Vector2.left * LeftSpeed);
            rb.AddForce(Vector2.right * RightSpeed);

        }

        if (col.gameObject.tag == "Jumping" && gameObject.tag == "Yellow")
        {
            rb.AddForce(Vector2.up * UpSpeed);
            rb.AddForce(Vector2.left * LeftSpeed);
            rb.AddForce(Vector2.right * RightSpeed);

        }
    }

   
}
