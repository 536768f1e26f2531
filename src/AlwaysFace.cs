/*
 * Once at start, sets the attached Rigidbody's velocity straight up at 4 units per second.
 */
using UnityEngine;

public class AlwaysFace : MonoBehaviour {
    public float Speed;
    public bool JustOnStart = false;

	// Use this for initialization
	void Start () {

        Debug.Log("OVDEEEEEEEE");
        gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 4, 0);
	}
}
