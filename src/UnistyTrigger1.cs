/*
 * Reacts to tagged colliders entering this spot. A "Unistivac" object is destroyed, adds 2 through
 * Managers.Player.wc.IncWCValue, plays "smanjise" and hides this mesh 0.2 s later. "sapun"
 * colliders raise Soap.KOlkoBalonceta until OnObject is set. Update shows Sapunica exactly while
 * this MeshRenderer is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger1 : MonoBehaviour
{
    private bool OnObject;
    public GameObject Sapunica;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so Sapunica also follows the mesh when other code hides or shows it.
        if (gameObject.gameObject.GetComponent<MeshRenderer>().enabled)
        {
            Sapunica.SetActive(true);
        }
        else
        {
            Sapunica.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Unistivac")
        {
            Destroy(col.gameObject);
            Managers.Player.wc.IncWCValue(2);
            gameObject.GetComponent<Animator>().Play("smanjise");
            StartCoroutine("Destroy");
        }

        if (col.gameObject.tag == "sapun")
        {
            // Brojac sets OnObject 0.2 s after a contact and nothing here clears it, so later
            // "sapun" entries no longer count.
            if (!OnObject)
                Soap.KOlkoBalonceta++;
            StartCoroutine("Brojac");
        }
    }

    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(0.2f);
        gameObject.gameObject.GetComponent<MeshRenderer>().enabled = false;
    }

    IEnumerator Brojac()
    {
        yield return new WaitForSeconds(0.2f);
        OnObject = true;
    }
}
