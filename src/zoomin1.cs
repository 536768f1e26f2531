/*
 * Pans this camera sideways in one jump when a press-drag is released. After 3 s without a press,
 * it glides back toward target at 20 units per second. The press frame stores dragOrigin. The
 * release frame converts the pointer's offset to viewport units and multiplies by dragSpeed,
 * checking outerRight or outerLeft first. cameraDragging and canClick are static and shared by
 * every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class zoomin1 : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Zero until the first press, so a release with no recorded press measures from the screen's
    /// bottom-left corner.
    /// </summary>
    private Vector3 dragOrigin;
    public float dragSpeed = 2f;
    /// <summary>
    /// Static, so every zoomin1 reads and writes the same flag.
    /// </summary>
    public static bool cameraDragging = true;
    public float outerLeft;
    public float outerRight;
    float Timer;
    public static bool canClick;


    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (!Input.GetMouseButton(0))
        {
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
        // At 60 fps each frame moves at most about 0.33 units toward target, on all axes.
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
                // GetMouseButton is false on the release frame, so the GetMouseButtonUp test is
                // what lets the release reach the move.
                if (!Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0)) return;

                // On a 1920-wide full-screen camera, a 480-pixel drag left gives -0.25, so with
                // dragSpeed 2 the move is -0.5.
                Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
                Vector3 move = new Vector3(pos.x * dragSpeed, 0, 0);
                if (Input.GetMouseButtonUp(0))
                {
                    Debug.Log("podignuto");
                    // Only the bound in the move's direction is tested, before the jump, so x may
                    // land beyond it by one move.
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
