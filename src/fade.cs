/*
 * While the static ParticleCollider flag is set, shrinks this object by 15 units per second on
 * every axis and destroys it once its x scale drops below 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fade : MonoBehaviour
{
    public float reset;
    // Start is called before the first frame update
    void Start()
    {
        reset = 200;
    }

    // Update is called once per frame
    void Update()
    {
        ShowerWork();
    }
    private IEnumerator WaithforSoap(float time)
    {
        yield return new WaitForSeconds(2f);
        Destroy(GameObject.FindWithTag("sope-sphere"));
        ParticleCollider._ParticleCollider = false;


    }
    public void ShowerWork()
    {

        if (ParticleCollider._ParticleCollider)
        {
            transform.localScale -= new Vector3(1,1,1) * Time.deltaTime * 15f;
            // Example: from scale 5 it falls below 2 after about 0.2 s of contact.
            if (transform.localScale.x < 2.0f)
            {
                Destroy(this.gameObject);
            }

        }
    }





}
