/*
 * A MonoBehaviour with an empty Start, so attaching it changes nothing.
 */
using UnityEngine;

public class Animm : MonoBehaviour {

	void Start () {
		
	}
}
