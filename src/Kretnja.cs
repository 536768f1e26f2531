using UnityEngine;

/// <summary>
/// Moves traffic down toward y = -3 at the shared SpeedPr, so a crash (SpeedPr = 0) freezes it.
/// </summary>
public class Kretnja : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        float step = CarControl.SpeedPr * Time.deltaTime; // calculate distance to move
        transform.position = Vector3.MoveTowards(transform.position, new Vector2(transform.position.x, -3), step); 
    }
}
