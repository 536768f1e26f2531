using UnityEngine;

/// <summary>
/// Starts the object at ScaleRation times its scale, then eases it back to its original scale.
/// </summary>
public class lerpScaleStamping : MonoBehaviour {

    private Transform thisTransform;
    private Vector3 originalScale;

    private float increment;

    [Range(1, 5)]
    public float ScaleRation = 3;
    [Range(0, 2)]
    public float scaleSpeed = 3;


	// Use this for initialization
	void Start () {
        thisTransform = GetComponent<Transform>();
        originalScale = thisTransform.localScale;

        thisTransform.localScale *= ScaleRation;

        
	}
	
	// Update is called once per frame
	void Update () {

        // Lerps from the current scale with a rising t, so the approach speeds up each frame; once
        // increment reaches 1 the scale equals the original exactly.
        thisTransform.localScale = Vector3.Lerp(thisTransform.localScale, originalScale, increment);

        increment += scaleSpeed * Time.deltaTime;

	}
}
