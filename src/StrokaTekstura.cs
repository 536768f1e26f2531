/*
 * Shows or hides the Stroka material from the wc meter. Every frame a new coroutine starts; after
 * half a second it sets Stroka's color to this renderer's material color, with full alpha when wc
 * is below 10 and zero alpha when wc is above 80. Between 10 and 80 the alpha is left as it was.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StrokaTekstura : MonoBehaviour
{
    public Material Stroka;
    void Start()
    {
        
    }

    
    void Update()
    {
        StartCoroutine(StrokaTest(0.5f));
    }

    IEnumerator StrokaTest(float Time)
    {
        yield return new WaitForSeconds(Time);

        if (Managers.Player.wc.value < 10)
        {
            // Only the alpha changes; the color is copied from this object's own renderer
            // material.
            Color explColor = GetComponent<Renderer>().material.color;
            explColor.a = 1f;
            Stroka.color = explColor;
        }else if(Managers.Player.wc.value > 80){
            Color explColor = GetComponent<Renderer>().material.color;
            explColor.a = 0f;
            Stroka.color = explColor;
        }

    }
}
