/*
 * Pans this camera sideways while the pointer is held. After 3 s without a press, it glides back
 * toward target at 20 units per second. Start fixes the Camera's field of view at 36. Each held
 * frame moves x by the "Mouse X" axis times dragSpeed, stopped at outerRight or outerLeft
 * depending on direction. cameraDragging is static and shared by all ZoomInLead instances.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ZoomInLead : MonoBehaviour {

    public Transform target;
    private Vector3 dragOrigin;
    public float dragSpeed = 2f;
    public static bool cameraDragging = true;
    public float outerLeft;
    public float outerRight;
    /// <summary>
    /// Seconds since the button was last held; any held frame resets it to 0.
    /// </summary>
    float Timer;

    void Start ()
    {
        gameObject.GetComponent<Camera>().fieldOfView = 36f;
        dragOrigin = Input.mousePosition;
    }
	
	void Update ()
    {
        if (!Input.GetMouseButton(0))
        {
            //when not touching for 3 sec camera comes back in center
            Timer += Time.deltaTime;
            if (Timer > 3f)
            {
                BackTOCentar();
            }
        }
        else
        {
            Timer = 0;
        }
        CameraMove();
    }
    private void BackTOCentar()
    {
        // MoveTowards moves on all three axes and never overshoots. At 60 fps a frame moves at
        // most 20/60, about 0.33 units, and lands exactly on target.position once closer than
        // that.
        float step = 20f * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }
    private void CameraMove()
    {
        Vector2 mousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        float left = Screen.width * 0.2f;
        float right = Screen.width - Screen.width * 0.2f;
        if (mousePosition.x < left)
        {
            cameraDragging = true;
        }
        else
        {
            if (mousePosition.x > right)
            {
                cameraDragging = true;
            }
        }
        if (cameraDragging)
        {
            if (Input.GetMouseButtonDown(0))
            {
                dragOrigin = Input.mousePosition;
            }
            else
            {
                if (!Input.GetMouseButton(0)) return;

                // "Mouse X" is the pointer's movement since the last frame, not a distance from
                // dragOrigin, so each held frame adds its own move. With dragSpeed 2, an axis
                // value of 0.5 moves 1 unit.
                Vector2 difference = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
                Vector3 move = new Vector3(difference.x * dragSpeed, 0, 0);
                if (Input.GetMouseButton(0))
                {
                    Debug.Log("podignuto");
                    // The bound is tested before translating, so x can end up to one move beyond
                    // it. Moving in the opposite direction is not limited by that bound.
                    if (move.x > 0)
                    {
                        if (transform.position.x < outerRight)
                        {
                            transform.Translate(move, Space.World);
                        }
                    }
                    else
                    {
                        if (transform.position.x > outerLeft)
                        {
                            transform.Translate(move, Space.World);
                        }
                    }
                }
            }
        }
    }
}
