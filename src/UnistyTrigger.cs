/*
 * Reacts to tagged colliders and to clicks on this spot. An entering "Unistivac" object is
 * destroyed, adds 2 through Managers.Player.wc.IncWCValue, plays "smanjise" and hides this mesh
 * after 0.2 s. A "sapun" collider raises the shared Soap.KOlkoBalonceta count. An allowed click
 * shrinks the object until it is hidden, then disables the Managers.Room.SapunLista entries and
 * clears the count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger : MonoBehaviour
{
    /// <summary>
    /// Set 0.2 s after a "sapun" contact, and nothing in this class clears it. Only entries before
    /// that moment add to Soap.KOlkoBalonceta.
    /// </summary>
    private bool OnObject;
    private float decaySpeed;
    private bool decaying;

    public void OnEnable()
    {
        decaySpeed = Random.Range(1.2f, 2f);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Unistivac")
        {
            // With a GameObject argument this resolves to Unity's Object.Destroy. The
            // parameterless Destroy coroutine below is reached only by name through
            // StartCoroutine.
            Destroy(col.gameObject);
            Managers.Player.wc.IncWCValue(2);
            gameObject.GetComponent<Animator>().Play("smanjise");
            StartCoroutine("Destroy");
        }

        if (col.gameObject.tag == "sapun")
        {
            if(!OnObject) 
            Soap.KOlkoBalonceta++;
            StartCoroutine("Brojac");
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                string tag = hit.transform.tag;
                // Every instance raycasts on each press, and the hit may be any collider tagged
                // "sope-sphere", not only this one. This object must still be visible with its
                // SphereCollider on.
                if (tag.Equals("sope-sphere") && !Soap.SapunicaRuka && Managers.Room.WC.activeInHierarchy && gameObject.GetComponent<MeshRenderer>().enabled ==true  && gameObject.GetComponent<SphereCollider>().enabled ==true && !Managers.Room.InterStitial.activeInHierarchy)
                {
                    // A disabled Animator writes nothing to the transform while the scale is
                    // driven by hand. reset() turns it back on.
                    gameObject.GetComponent<Animator>().enabled = false;
                    decaying = true;
                    Managers.Player.anim.Play("kupanjac");
                    Managers.Room.KapljiceStart.Play("kapljice");
                    StartCoroutine("UnistyKollajder");
                }
            }
        }
        if (decaying)
        {
            // MoveTowards shortens the whole scale vector by decaySpeed·deltaTime. A (1,1,1)
            // scale, about 1.73 long, at rate 1.5 drops x below 0.05 after about 1.1 s.
            transform.localScale = Vector3.MoveTowards(transform.localScale, Vector3.zero, decaySpeed * Time.deltaTime);
            if (transform.localScale.x < 0.05f)
            {
                decaying = false;
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                reset();
            }
        }
    }

    private void reset()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().Play("normalno");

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

    IEnumerator UnistyKollajder()
    {
        yield return new WaitForSeconds(0.2f);
        for (int i =0; i< Managers.Room.SapunLista.Count; i++)
        {
           Managers.Room.SapunLista[i].enabled=false;
        }
        // touchFoot allows kicks only while this count is 0.
        Soap.KOlkoBalonceta = 0;
      
    }
}
