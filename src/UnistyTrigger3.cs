/*
 * Responds to colliders entering this spot. A "Unistivac" object is destroyed, adds 2 through
 * Managers.Player.wc.IncWCValue, plays "smanjise" and hides this mesh after 0.2 s. "sapun"
 * contacts increment Soap.KOlkoBalonceta until OnObject turns true. Every frame Sapunica mirrors
 * whether this MeshRenderer is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger3 : MonoBehaviour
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
        // Because this is polled, Sapunica tracks the renderer whichever script changes it.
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
            // Each contact starts Brojac, and after 0.2 s OnObject is set for good, so only the
            // earliest "sapun" entries raise the count.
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
