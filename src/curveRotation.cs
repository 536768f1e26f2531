using UnityEngine;

/// <summary>
/// Rotates the object about z by the curve's value, sampled at a parameter that grows by speed per
/// second and wraps to 0.
/// </summary>
public class curveRotation : MonoBehaviour {

    public AnimationCurve curve;
    public float speed;

    private float increment;
    private Transform thisTransform;

	// Use this for initialization
	void Start () {
        thisTransform = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        increment += speed * Time.deltaTime;

        thisTransform.rotation = Quaternion.Euler(0, 0, curve.Evaluate(increment));

        // The wrap comes after sampling, so the curve is read once just past 1 in each cycle.
        if (increment > 1)
        {
            increment = 0;
        }
    }
}
