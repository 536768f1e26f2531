/*
 * Pans this transform sideways with one-finger swipes. A touch records the start x, dragging sets
 * a target x that Update eases toward by 3% of the gap each frame, and a stationary touch stops
 * the pan. After more than 5 seconds without a mouse press CanMove drops and BackToCentar slides
 * the transform to target at 20 units per second.
 */
using UnityEngine;

public class Swipe4 : MonoBehaviour
{
    public static Swipe1 swipeDirection;

    private float fingerStart;
    private float fingerEnd;
    private float CurrentSwipe;


    //---------- swipe camera move
    public Transform target;
    private float cameraTarget_X;
    private float cameraTarget_Last_X;

    private float fingerStart_X;
    private float tmp_X;

    private float tmp;
    public static float Razlika;
    private bool phaseDrag;

    // ---------- swipe and move horizontal
    public float minSwipeLength = 2f;

    //--------------------- 
    private float kolikoEkranaJeScenaSiroka = 1.2f; // da se swajpuje ceo prostor je 1.2 screen
    /// <summary>
    /// With the 1.2 factor, a full-screen-width drag shifts the target by 22 × 1.2 = 26.4 units.
    /// </summary>
    private float kolikoWPJeScenaSiroka = 22f; // to je scena ofset,stvarna rzdaljina koliko je scena siroka

  



    /// <summary>
    /// Seconds since the last mouse press; more than 5 disables movement.
    /// </summary>
    private float Timer;

    public static bool CanClick;
    public static bool CanMove;
    // Use this for initialization
    private void Start()
    {
        cameraTarget_X = transform.position.x;
        cameraTarget_Last_X = cameraTarget_X;
       
        tmp_X = 0f;
    }

    // Update is called once per frame
    private void Update()
    {
        // Example: at x 0 with target 10 the first frame moves 0.3, the next 0.291, so the
        // approach slows as the gap shrinks.
        tmp_X = transform.position.x - (transform.position.x - cameraTarget_X) * 0.03f;
        transform.position = new Vector3(tmp_X, transform.position.y, transform.position.z);

        SwipeMouseUp();

        // Runs each frame while CanMove is false, also re-pinning the target to the current x so
        // the easing above does not fight the slide.
        if (!CanMove)
        {
            BackToCentar();
        }

        if (Input.GetMouseButtonDown(0))
        {
           
                Timer = 0;
                CanMove = true;
            
        }
        else
        {
            Timer += Time.deltaTime;
            if (Timer > 5)
            {
                CanMove = false;
                Debug.Log("ProsloPetSekunde");
                Timer = 0;
            }
        }


        // Keeps any target within ±24; a finished touch tightens this to ±18.
        cameraTarget_X = Mathf.Clamp(cameraTarget_X, -24, 24);


    }

    private void BackToCentar()
    {
        cameraTarget_X = transform.position.x;
        cameraTarget_Last_X = transform.position.x;
        tmp_X = 0f;
        fingerStart_X = 0;

       
        phaseDrag = false;

        float step = 20.0f * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);

    }

    public enum Swipe1
    {
        None,
        Up,
        Down,
        Left,
        Right
    }
    public void SwipeMouseUp()
    {

        if (Input.touches.Length > 0)
        {
            Touch t = Input.GetTouch(0);
            if (t.phase == TouchPhase.Began)
            {

                CanMove = true;
                // Swipes are measured from where the camera stood at touch start, so each move
                // replaces the target rather than adding to it.
                cameraTarget_Last_X = transform.position.x;
                tmp_X = 0;
                // The start is read from Input.mousePosition rather than from the touch, as is the
                // end below.
                fingerStart_X = Input.mousePosition.x;
            }

            
            
            if (t.phase == TouchPhase.Moved)
            {
                CanClick = false;
                Debug.Log("KRECESE");
                fingerEnd = Input.mousePosition.x;


                // kreiranje swipea
                CurrentSwipe = fingerEnd - fingerStart_X;


                // Moves shorter than minSwipeLength, 2 by default, are ignored and leave the
                // previous target.
                if (Mathf.Abs(CurrentSwipe) < minSwipeLength)
                {
                    swipeDirection = Swipe1.None;
                    return;
                }

                if (CurrentSwipe < 0)
                {
                    // kod za swipovanje desno

                    tmp = (fingerStart_X - fingerEnd) / Screen.width;
                    // Example: dragging left by half a screen gives tmp 0.5, so the target is 13.2
                    // units left of where the camera stood when the touch began.
                    cameraTarget_X =
                        cameraTarget_Last_X - kolikoWPJeScenaSiroka * kolikoEkranaJeScenaSiroka * tmp;
                }
                else if (CurrentSwipe > 0)
                {
                    // kod za swipovanje levo
                    tmp = (fingerStart_X - fingerEnd) / Screen.width;
                    // Same formula as the left branch; tmp is negative here so the target moves
                    // right.
                    cameraTarget_X =
                        cameraTarget_Last_X - kolikoWPJeScenaSiroka * kolikoEkranaJeScenaSiroka * tmp;
                }

            }

            if (t.phase != TouchPhase.Moved)
            {
                swipeDirection = Swipe1.None;
            }

            // Holding still pins the target to the current x, stopping the pan where it is.
            if (t.phase == TouchPhase.Stationary)
            {
                swipeDirection = Swipe1.None;
                cameraTarget_X = transform.position.x;
            }

            if (t.phase == TouchPhase.Ended)
            {
                CanClick = true;
                swipeDirection = Swipe1.None;
                
                // Clamps to ±18 only on release; during the drag the ±24 clamp in Update applies.
                if (cameraTarget_X < -18)
                {
                    cameraTarget_X = -18;
                }

                if (cameraTarget_X > 18)
                {
                    cameraTarget_X = 18;
                }
            }
        }
    }
}
