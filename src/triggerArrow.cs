/*
 * Plays "strelicaAnim" when a collider with one of twelve exact names enters this trigger, logging
 * the name for every match except "5d". The static noZvuk flag blocks all of this. OnEnable sets
 * it true, and nothing in this class clears it.
 */
using UnityEngine;

public class triggerArrow : MonoBehaviour
{
    public Animator strelicaAnimator;
    /// <summary>
    /// Static, so every triggerArrow shares it, and enabling any instance blocks them all.
    /// </summary>
    public static bool noZvuk;
    void OnEnable()
    {
        noZvuk = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (!noZvuk)
        {
            // Names match exactly and case-sensitively; any other name does nothing. Every branch
            // plays the same state, so the chain only filters which colliders count.
            if (other.gameObject.name == "5d")
            {
                strelicaAnimator.Play("strelicaAnim");
            }

            else if (other.gameObject.name == "500c")
            {
                Debug.Log("500c");
                strelicaAnimator.Play("strelicaAnim");
            }

            else if (other.gameObject.name == "15d")
            {
                Debug.Log("15d");
                strelicaAnimator.Play("strelicaAnim");
            }

            else if (other.gameObject.name == "300c")
            {
                Debug.Log("300c");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "2d")
            {
                Debug.Log("2d");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "100c")
            {
                Debug.Log("100c");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "Max")
            {
                Debug.Log("Max");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "1000c")
            {
                Debug.Log("1000c");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "50c")
            {
                Debug.Log("50c");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "30c")
            {
                Debug.Log("30c");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "20d")
            {
                Debug.Log("20d");
                strelicaAnimator.Play("strelicaAnim");
            }
            else if (other.gameObject.name == "5c")
            {
                Debug.Log("5c");
                strelicaAnimator.Play("strelicaAnim");
            }
        }
    }
}
