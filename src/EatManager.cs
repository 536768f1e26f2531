/*
 * Keeps a 0–100 value, shows it on a slider and as a percentage, and sets the player's "Hungry"
 * animator parameter from it each frame. IncEatValue queues a rise that IncValue applies one point
 * per incSpeed seconds, each point also giving XP through Managers.Level. It then makes sure
 * DecValue is running, which lowers the value one point per decSpeed seconds until zero, pausing
 * the drop while daljede is true.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Debug = UnityEngine.Debug;

public class EatManager : MonoBehaviour
{
    public Slider slid;
    public Text percentageText;
    public float value;
    public float incValue;  // koliko hoce da se poveca vrednost
    public float incSpeed;
    public float decSpeed;
    public bool incValueCoroutineIsRunning = false;
    public bool decValueCoroutineIsRunning = false;
    public Coroutine IncValueCorutine;
    public Coroutine DecValueCorutine;
    private Coroutine incValueCoroutine = null;
    public bool daljede;

    /// <summary>
    /// Raises the value by one point per step, giving 1 XP each, and stops at 100.
    /// </summary>
    public IEnumerator IncValue()
    {
        incValueCoroutineIsRunning = true;
        // Either limit ends the loop: with value 95 and incValue 10, five steps run, value stops
        // at 100 and 5 XP are given.
        for (int i = 0; i < incValue && value < 100; i++)
        {
            value++;
            slid.value = value;
            SetPercentageText();
            Managers.Level.addXp(1);
            yield return new WaitForSeconds(incSpeed);
        }

        incValue = 0;
        incValueCoroutineIsRunning = false;
    }

    void Update() {
        if (value <= 20 && Managers.Player.isAwake) {
            Managers.Player.anim.SetInteger("Hungry", 1);
        } else {
            Managers.Player.anim.SetInteger("Hungry", 0);
        }
             
    }

        public IEnumerator DecValue() {
        decValueCoroutineIsRunning = true;
        while (value > 0)
        {
            if (!daljede) {
                value--;
                slid.value = value;
                SetPercentageText();
            }
            yield return new WaitForSeconds(decSpeed);
        }

        decValueCoroutineIsRunning = false;
    }

    public void SetPercentageText()
    {
        percentageText.text = Mathf.Clamp(value, 0, 100).ToString("F0") + " %";
    }

    public void IncEatValue(int incVal)
    {
        if (incValueCoroutine == null)
        {
            incValue = incVal;
            incValueCoroutine = StartCoroutine(IncValue());
        }
        else if (incValue <= 100)
        {
            // incValueCoroutine is never cleared when IncValue ends, so every call after the first
            // lands here. incValue is not reduced per step, so a restart runs the whole new total
            // from zero: 4 of 10 steps done plus 5 more gives 15 further steps.
            incValue += incVal;
            StopCoroutine(incValueCoroutine);
            incValueCoroutine = null;
            incValueCoroutine = StartCoroutine(IncValue());
        }

        if (!decValueCoroutineIsRunning)
        {
            DecEatValue();
        }

    }

    public void DecEatValue()
    {
        slid.value = value;
        SetPercentageText();
        if (!decValueCoroutineIsRunning)
        {
            StartCoroutine(DecValue());
        }
    }

}
