using UnityEngine;

/// <summary>
/// Keeps this object trailing the car at a fixed height.
/// </summary>
public class dimprati : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = new Vector2(GameObject.Find("car").transform.position.x +0.1f, -2.08f);
	}
}
