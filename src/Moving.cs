/*
 * On Awake, pushes this object's Rigidbody down with a force of 1 along y, then after one second
 * pushes it up by the same amount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Moving : MonoBehaviour
{
    private GameObject _tmpObject;
    private void Awake()
    {
        StartCoroutine(WaithAndMove(1f));
    }

    // Start is called before the first frame update
    void Start()
    {

    }


    private IEnumerator WaithAndMove(float Time)
    {
        
        gameObject.GetComponent<Rigidbody>().AddForce(0f,-1f, 0f);

        yield return new WaitForSeconds(Time);
        gameObject.GetComponent<Rigidbody>().AddForce(0f,1f, 0f);
        
    }
  
}
