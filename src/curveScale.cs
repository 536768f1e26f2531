using UnityEngine;

/// <summary>
/// Sets x and y scale to the curve's value, with z fixed at 0, as a parameter grows by speed per
/// second.
/// </summary>
public class curveScale : MonoBehaviour
{

    public AnimationCurve curve;
    public float speed;

    private float increment;
    private Transform thisTransform;

    // Use this for initialization
    void Start()
    {
        thisTransform = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        increment += speed * Time.deltaTime;

        float number = curve.Evaluate(increment);
        thisTransform.localScale = new Vector3(number, number, 0);

        // Resetting after sampling means each cycle reads the curve once slightly beyond 1 before
        // restarting at 0.
        if (increment > 1)
        {
            increment = 0;
        }
    }
}
