/*
 * Keeps the bear sized for the player level. Every five seconds, levels up to 5 get the small
 * scale and local position and higher levels the large ones, with the Animator enabled in both
 * cases.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MeckaSkalaza : MonoBehaviour {
    public GameObject Mecka;
    public Animator anim;
public Vector3 MeckaMala;
public Vector3 MackaVelia;
public Vector3 MackaPozicijaMala;
public Vector3 mackaPozicijaVelika;
private void Start()
{
        StartCoroutine("Skaliraj");
}
IEnumerator Skaliraj()
{
    while (true)
    {
        if(Managers.Level.level <= 5){
                anim.enabled = true;
        Mecka.transform.localScale = MeckaMala; 
        Mecka.transform.localPosition = MackaPozicijaMala;
                
        }
        else if(Managers.Level.level > 5){
                anim.enabled = true;
        Mecka.transform.localScale = MackaVelia;
        Mecka.transform.localPosition = mackaPozicijaVelika;
            
        }
        // A level change is reflected within at most five seconds, because the check runs only
        // once per loop.
        yield return new WaitForSeconds(5.0f);
    }

}

}
