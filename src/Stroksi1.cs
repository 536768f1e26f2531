/*
 * Holds its own static StrokaLevel, separate from Stroksi's but read from and written to the same
 * PlayerPrefs key "StrokaLevel1" each frame. The level drops by 1 every DecSpeed seconds until 0,
 * then is reset to 100 at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stroksi1 : MonoBehaviour
{
    public int DecSpeed;


    public static int StrokaLevel;
    public int StrokaLevelPreuzimanje;

    public bool decValueRunning;
    public bool incValueRunning;

    private void Awake()
    {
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
            // Example: with DecSpeed 2 and a start of 100, the level reaches 0 after 100 steps,
            // just under 200 s.
            yield return new WaitForSeconds(DecSpeed);
        }
        decValueRunning = false;
    }
    private IEnumerator IncValue()
    {
        incValueRunning = true;
        
            while (StrokaLevel < 100)
            {

            // Sets the full value in one step; the loop condition is checked again only after the
            // wait.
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
    /// Both are called every frame and guarded by their running flags, so each runs as at most one
    /// coroutine; the increase starts only once the decrease has run out.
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
