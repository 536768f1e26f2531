/*
 * Drives a second draggable soap bar that lathers by spawning spheres. A press starts its sound
 * and hands collision over to the soap collider; each drag frame raycasts from the pointer and,
 * when the soap collider is hit, may spawn a small sphere under EmptySapun, up to 10 per stroke.
 * Release glides the bar home, restores the other colliders and empties the sphere list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Soap1 : MonoBehaviour
{
     public GameObject soapCollider;
     public GameObject playCollider;
     public GameObject eatCollider;
     public GameObject HeadCollider;
     public GameObject soapSphere;
    public static bool _isSoap;
    public GameObject EmptySapun;
    public GameObject soapClone;
     private Vector3 _startPosition;
     private Vector3 _screenPoint;
     private Vector3 _offset;
    private Coroutine _retrunToStart;
    /// <summary>
    /// Spheres spawned in the current stroke; the cap of 10 is checked against it.
    /// </summary>
    private List<GameObject> _sopeSpheres;
    private float _instantiateCNT;
    public float retrunSpeed = 1.3f;
    private GameObject _tmpObj;

    private AudioSource _soapSound;

    public void Awake()
    {
        _isSoap = false;
        _startPosition = gameObject.transform.position;
        _instantiateCNT = 0;
        _sopeSpheres = new List<GameObject>();
        _soapSound = this.GetComponent<AudioSource>();
    }


    void OnMouseDown()
    {
        // Sound plays only when wc.numberTwo is off and the player is awake, but the drag setup
        // below runs either way.
        if (!Managers.Player.wc.numberTwo && Managers.Player.isAwake)
        {
             _soapSound.Play();
        }
        if (_retrunToStart != null)
            StopCoroutine(_retrunToStart);
        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
        soapCollider.SetActive(true);
        playCollider.SetActive(false);
        eatCollider.SetActive(false);
        HeadCollider.SetActive(false);
        // Sets this object's own renderer sorting order to 1 while held; release sets it to 0.
        gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder = 1;
    }

    void OnMouseDrag()
    {
        if(!Managers.Player.wc.numberTwo && !Managers.Room.OpenPause && Managers.Player.isAwake)
        { 
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
        //pravimo balonce
        if (_sopeSpheres.Count < 10)
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(curScreenPoint);

                // Only the nearest hit counts, so a sphere spawns only when the soap collider
                // itself is the first thing under the pointer.
                if (Physics.Raycast(ray,out hit))
                {
                    if (hit.transform.name == "soap-collider" && _instantiateCNT == 0)
                    {
                        Managers.Player.anim.Play("SapunjaSe");

                        int rondom = 0;
                        rondom = Random.Range(0, 10);
                        // Random.Range(0, 10) gives 0 to 9; 4 to 9 pass, so about 6 in 10
                        // qualifying drag frames spawn a sphere.
                        if (rondom >3) { 

                            // Placed at the bar's x and y, 0.4 lower in z, then parented to
                            // EmptySapun and scaled to 0.3.
                            _tmpObj = Instantiate(soapSphere, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                                 gameObject.transform.position.z - 0.4f), gameObject.transform.rotation);
                            _tmpObj.transform.parent = EmptySapun.transform;
                            _tmpObj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                            _sopeSpheres.Add(_tmpObj);

                            // Static, so it reads true once any Soap1 has spawned a sphere; only
                            // Awake sets it back to false.
                            _isSoap = true;
                        }

                    }

                    if (_instantiateCNT > 0)
                    {
                        _instantiateCNT = 3;
                    }
                }


                Vector3 newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;
                var posX = newPosition.x;
                var posY = newPosition.y;

                curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
                // As in Soap, the bar follows the pointer at the grab depth without the stored
                // offset.
                newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
                transform.position = newPosition;

            }


        }
    }

    public void OnMouseUp()
    {
        gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder = 0;
        _soapSound.Stop();
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform,
            gameObject.transform.position, _startPosition,
            retrunSpeed));
        soapCollider.SetActive(false);
        playCollider.SetActive(true);
        eatCollider.SetActive(true);
        HeadCollider.SetActive(true);
        // The next stroke may lather up to 10 spheres again.
        RestSphereList();
    }
    
    public IEnumerator ReturnToStartPostion()
    {
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }


    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Example: speed 1.3, distance 5 and a 0.02 s fixed step give step 0.0052; from t = 0.3
        // the bar jumps 30% of the way at once, then takes about 135 physics steps, near 2.7 s.
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        float t = 0.3f;
        while (t <= 1.0f)
        {
            t += step; // Go from 0.3 to 1, incrementing by step each time
            objectToMove.position = Vector3.Lerp(a, b, t); // Move objectToMove closer to b
            yield return new WaitForFixedUpdate(); // Leave the routine and return here in the next frame
        }
        objectToMove.position = b;
    }
   
    public void RestSphereList()
    {
        _sopeSpheres.Clear();
    }
    
    private void OnTriggerEnter(Collider col)
    {

        // Only logs when touching a "NePropadaj" object.
        if (col.gameObject.tag == "NePropadaj")
        {
            print("nepropadaj");
        }
        

        
    }
    private void OnTriggerExit(Collider col)
    {
    }
}
