/*
 * A "Sheild"-tagged object can be broken by a click only after the object named "blueball1" is
 * gone. While that object exists, a click shows RedFirstCanvas for two seconds. Otherwise the
 * shield destroys itself and spawns the "sheild" particle prefab held by the scene's "Particles"
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BlueBallFirst : MonoBehaviour {

    public Text redFirst;
    public GameObject RedFirstCanvas;
    private GameObject partObj;

    // Use this for initialization
    void Start () {

        partObj = GameObject.Find("Particles");

    }
	
	// Update is called once per frame
	void Update () {

	}

    void OnMouseDown()
    {

        if (gameObject.tag == "Sheild")
        {
            // GameObject.Find only sees active objects, so an inactive blueball1 counts as gone.
            if (GameObject.Find("blueball1") != null)
            {
               
                RedFirstCanvas.SetActive(true);
                // Each click starts its own two-second timer, so an earlier timer can hide the
                // canvas that a later click showed.
                StartCoroutine(HideRedFirstCanvas()); 
            }

            else
            {
                Destroy(gameObject);
                Instantiate(partObj.GetComponent<ParticlesController>().sheild, transform.position, Quaternion.identity);
            }
        }

    }

    IEnumerator HideRedFirstCanvas()
    {
        yield return new WaitForSeconds(2f);
        RedFirstCanvas.SetActive(false);
    }


}
