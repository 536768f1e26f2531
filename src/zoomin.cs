/*
 * Pans this camera sideways by the length of a press-drag-release, applied in one jump on release.
 * After 3 s without a press, it glides back toward target at 20 units per second. The press frame
 * records dragOrigin. On release, the pointer's offset from it in viewport units times dragSpeed
 * gives the x move, limited by outerRight or outerLeft.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class zoomin : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Screen position of the latest press; it holds (150, 200, 0) from Awake until the first
    /// press.
    /// </summary>
    private Vector3 dragOrigin;
    public float dragSpeed = 2f;
    public bool cameraDragging = true;
    public float outerLeft;
    public float outerRight;
    float Timer;
    void Awake()
    {
        dragOrigin = Input.mousePosition;
        dragOrigin = new Vector3(150, 200, 0);
    }

    // Update is called once per frame

    void Update()
    {

        if (!Input.GetMouseButton(0))
        {
            // Counts only frames without the button held; any held frame resets it.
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
        float step = 20f * Time.deltaTime;
        // Moves on all axes toward target, at most 20 units per second, stopping exactly on it.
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
                // Lets through held frames and the release frame. GetMouseButton is already false
                // on the release frame, so the GetMouseButtonUp test is what admits it.
                if (!Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0)) return;

                // For a full-screen camera this divides by the pixel size. A 540-pixel drag right
                // on a 1080-wide screen gives 0.5, so with dragSpeed 2 the move is 1 unit.
                Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
                Vector3 move = new Vector3(pos.x * dragSpeed, 0, 0);
                // Held frames compute move, but only the release frame applies it.
                if (Input.GetMouseButtonUp(0))
                {
                    Debug.Log("podignuto");

                    // Each bound is checked before the jump, so one release can carry x past it;
                    // the opposite direction stays free.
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
