/*
 * Handles colliders entering this spot. An object tagged "Unistivac" is destroyed, adds 2 via
 * Managers.Player.wc.IncWCValue, plays "smanjise" and leads to this mesh being hidden after 0.2 s.
 * "sapun" contacts add to Soap.KOlkoBalonceta until OnObject is set. Sapunica is kept active only
 * while this mesh renders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger2 : MonoBehaviour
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
        // Checked each frame, so hiding the mesh from anywhere also turns Sapunica off on the next
        // Update.
        if (this.gameObject.GetComponent<MeshRenderer>().enabled)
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
            // Only contacts before the first Brojac run completes count; once OnObject is true it
            // stays true.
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
