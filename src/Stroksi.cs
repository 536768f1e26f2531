/*
 * Keeps a static StrokaLevel between 0 and 100, loaded from PlayerPrefs key "StrokaLevel1" and
 * saved there every frame; Stroksi1 uses the same key. One coroutine counts it down by 1 every
 * DecSpeed seconds, and once it reaches 0 another sets it back to 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stroksi : MonoBehaviour
{
    public int DecSpeed;


    public static int StrokaLevel;
    public int StrokaLevelPreuzimanje;

    public bool decValueRunning;
    public bool incValueRunning;

    private void Awake()
    {
        // The default is the static's current value, 0 when nothing is saved and no earlier
        // Stroksi changed it.
        StrokaLevel = PlayerPrefs.GetInt("StrokaLevel1", StrokaLevel);
    }
    void Update()
    {
        INcDec();
        StrokaLevelFunc();
        

    }

    private IEnumerator DecValue()
    {
        decValueRunning=true;
        while(StrokaLevel>0)
        {
            StrokaLevel--;
            yield return new WaitForSeconds(DecSpeed);
        }
        decValueRunning = false;
    }
    private IEnumerator IncValue()
    {
        incValueRunning = true;
        
            while (StrokaLevel < 100)
            {

            // Jumps straight to 100 rather than stepping up; the wait keeps incValueRunning true
            // for DecSpeed seconds.
            StrokaLevel = 100;
            yield return new WaitForSeconds(DecSpeed);
            }
        
        
        incValueRunning = false;
    }
    public void IncStrokaValue()
    {
        
        if (!incValueRunning)
        {
            
            StartCoroutine(IncValue());
        }
        

    }

    public void DecWCValue()
    {
        if(!decValueRunning)
        {
            StartCoroutine(DecValue());
        }
    }

    /// <summary>
    /// Called each frame; the running flags keep one coroutine of each kind, and the increase
    /// starts only once the decrease has run out.
    /// </summary>
    void INcDec()
    {
        DecWCValue();
        if (!decValueRunning)
            IncStrokaValue();
    }
    void StrokaLevelFunc()
    {
        PlayerPrefs.SetInt("StrokaLevel1", StrokaLevel);
    }
}
