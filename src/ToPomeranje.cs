/*
 * Lets the player drag this object sideways with the pointer, then slides it back to where it
 * stood at Start when released. A press records the object's screen position and stops any return
 * in progress. Each drag frame moves the object to the pointer's x at that recorded screen height
 * and depth. Release runs MoveFromTo toward the saved start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToPomeranje : MonoBehaviour
{
    /// <summary>
    /// Captured once in Start; every release returns the object here.
    /// </summary>
    private Vector3 _startPosition;
    private Vector3 _screenPoint;
    private Vector3 _offset;
    private Coroutine _retrunToStart;

    public float retrunSpeed = 1.3f;

    private void Start()
    {
        _startPosition = transform.position;
    }

    private void OnMouseDown()
    {
        Managers.Room.ZvukKolajder.SetActive(true);
        // Stopping the running return keeps it from pulling against the new drag.
        if (_retrunToStart != null)
            StopCoroutine(_retrunToStart);
        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
    }

    public void OnMouseDrag()
    {
        if (!Managers.Player.wc.numberTwo && !Managers.Room.OpenPause && Managers.Player.isAwake)
        {
            // Only the pointer's x is taken. The object's screen height and depth at the press fill
            // the other two coordinates.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, _screenPoint.y, _screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;


            Vector3 curScreenPoint1 = new Vector3(Input.mousePosition.x, _screenPoint.y, _screenPoint.z);

            transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint1);
        }
    }

    public void OnMouseUp()
    {
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
    }

    public IEnumerator ReturnToStartPostion()
    {
        gameObject.transform.position =
        Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }

    IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Fraction of the path covered per physics step. For example, speed 1.3 over a distance of
        // 2 with fixedDeltaTime 0.02 gives 0.013.
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        // Starting at 0.5 puts the object just past halfway on the first step. At step 0.013 the
        // loop runs 39 times, and Lerp clamps the final t of 1.007 to b.
        float t = 0.5f;
        while (t <= 1.0f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t);
            yield return new WaitForFixedUpdate();
        }
        objectToMove.position = b;
    }
}
