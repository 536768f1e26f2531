/*
 * Drives a draggable soap bar. A press turns the shower on, lifts the sprite above others, hides
 * Balonciki and enables every "sope-sphere" collider; dragging moves the bar under the pointer,
 * and each sphere it touches is shown, grows and adds 1 to the static KOlkoBalonceta. Release
 * glides the bar home and, 0.2 s later, hides every sphere again if ShowerController has brought
 * that count below 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Soap : MonoBehaviour
{
    public static bool SapunicaRuka;
    public Animator Sapun;
    public GameObject soapCollider;
    public GameObject playCollider;
    public GameObject eatCollider;
    public GameObject HeadCollider;
    public GameObject soapSphere;
    public GameObject tus;
	public static bool _isSoap;
    public GameObject EmptySapun;
    public GameObject Balonciki;
    /// <summary>
    /// Shared with ShowerController, which sets it to 0 or 1 after a wash; each sphere entered here
    /// adds 1.
    /// </summary>
    public static int KOlkoBalonceta;
    public GameObject soapClone;
    private Vector3 _startPosition;
    private Vector3 _screenPoint;
    private Vector3 _offset;
    private Coroutine _retrunToStart;
    private List<GameObject> _sopeSpheres;
    private float _instantiateCNT;
    public float retrunSpeed = 1.3f;
    private GameObject _tmpObj;

    private AudioSource _soapSound;
    GameObject[] respown;

    public void Awake()
    {
        _isSoap = false;
        Sapun.Play("bounce");
        _startPosition = gameObject.transform.position;
        _instantiateCNT = 0;
        _sopeSpheres = new List<GameObject>();
        _soapSound = this.GetComponent<AudioSource>();
    }


    void OnMouseDown()
    {
        if (_retrunToStart != null)
            StopCoroutine(_retrunToStart);
        // The shower is switched on and the bar goes idle only when wc.numberTwo is off and the
        // quit panel is hidden.
        if (!Managers.Player.wc.numberTwo && !Managers.Room.QuitPanel.activeInHierarchy)
        {
            Managers.Room.Tus.SetActive(true);

            Sapun.Play("iddle");
        }
        // Sorting order 56 draws the bar over other sprites while held; release puts it back to 1.
        transform.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 56;
        Debug.Log(transform.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder + "SortingOrderr");
        Managers.Room.ZvukKolajder.SetActive(true);
        Balonciki.SetActive(false);
        // The array kept here is also the one DestroySoaps hides later.
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject mrs1 in respown)
        {
            // Colliders must be on for OnTriggerEnter to count the spheres the bar passes over.
            mrs1.GetComponent<SphereCollider>().enabled = true;
        }
        

        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
        // While held only the soap collider is live, so the play, eat and head colliders can't
        // react.
        soapCollider.SetActive(true);

        playCollider.SetActive(false);
        eatCollider.SetActive(false);
        HeadCollider.SetActive(false);
    }

    void OnMouseDrag()
    {
       
        if(!Managers.Player.wc.numberTwo&& !Managers.Room.OpenPause && Managers.Player.isAwake)
        { 
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);

    



        // The bar moves only while fewer than 10 spheres are listed; RestSphereList empties the
        // list.
        if (_sopeSpheres.Count < 10)
            {

               

                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(curScreenPoint);

                if (Physics.Raycast(ray,out hit))
                {

                    if (_instantiateCNT > 0)
                    {
                        _instantiateCNT = 3;
                        

                    }
                }


            Vector3 newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;
            var posX = newPosition.x;
            var posY = newPosition.y;

            curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
            // The bar's position is the pointer projected at the grab depth, without the stored
            // offset.
            newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            transform.position = newPosition;

                 Sapun.Play("iddle");

            }
            
       

        }
        

    }

    public void OnMouseUp()
    {
        _soapSound.Stop();
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform,
            gameObject.transform.position, _startPosition,
            retrunSpeed));

        

        playCollider.SetActive(true);
        eatCollider.SetActive(true);
        HeadCollider.SetActive(true);
        transform.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 1;
        Balonciki.SetActive(true);
        Sapun.Play("bounce");
        Managers.Room.ZvukKolajder.SetActive(false);
        StartCoroutine("DestroySoaps");
       
    }

    IEnumerator DestroySoaps()
    {
        yield return new WaitForSeconds(0.2f);


        // With no bubbles counted, every sphere found at the last press is hidden and made
        // untouchable until the next press re-enables its collider.
        if (KOlkoBalonceta < 1)
        {
            foreach (GameObject mrs in respown)
            {
                mrs.GetComponent<SphereCollider>().enabled = false;
                mrs.GetComponent<MeshRenderer>().enabled = false;


            }
        }
    }
    
    public IEnumerator ReturnToStartPostion()
    {
       
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }


    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Example: speed 1.3 over 5 units with a 0.02 s fixed step gives step 0.0052; starting at
        // t = 0.5 jumps the bar halfway at once, then about 97 physics steps, near 1.9 s, finish
        // the rest.
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        float t = 0.5f;
        while (t <= 1.0f)
        {
            t += step; // Go from 0.5 to 1, incrementing by step each time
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
        // A "Zvuk" trigger starts the "KupaSe" animation and the soap sound, unless the sound is
        // already playing.
        if (col.gameObject.tag == "Zvuk" && !Managers.Player.wc.numberTwo )
        {
            Managers.Player.anim.Play("KupaSe");
            if (!_soapSound.isPlaying)
            {
                _soapSound.Play();

            }
        }
        

        if(col.gameObject.tag == "sope-sphere")
        {
            // Counts each entry, so passing over the same sphere twice adds 2.
            KOlkoBalonceta++;
            

        col.GetComponent<MeshRenderer>().enabled = true;
                col.GetComponent<Animator>().Play("Raste");

        }
        
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Zvuk")
        {
            _soapSound.Stop();
        }
    }
}
