using UnityEngine;

/// <summary>
/// Dragging a plate's food onto the pet; vucemHranu is true while food is being dragged.
/// </summary>
public class DragFood : MonoBehaviour {
	public static bool vucemHranu;
}
