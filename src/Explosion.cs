using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explosion : MonoBehaviour {

    public GameObject Fensalio;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Shows Fensalio for half a second, then hides it again.
    /// </summary>
    void fensalio()
    {
        Fensalio.SetActive(true);
        StartCoroutine(HideFensalio());
    }

    IEnumerator HideFensalio()
    {
        yield return new WaitForSeconds(.5f);
        Fensalio.SetActive(false);
    }

}
