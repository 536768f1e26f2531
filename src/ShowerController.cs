/*
 * Drives a draggable shower head. A press starts sound, particles and the droplet animation; each
 * drag frame moves the head inside a clamped box, may spawn a Unistivac copy and calls
 * IncWCValue(3). Release may pay 3 coins, glides the head home, and after 1.5 and 2 seconds
 * recounts visible soap spheres to set the player's animation and Soap.KOlkoBalonceta. MozeNovcici
 * and WcBroj allow one payout until the wc value moves more than 40 from the value stored at that
 * payout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowerController : MonoBehaviour
{
    public Animator image;
    public float retrunSpeed = 1.3f;
    private int BrojacSapun;
    public GameObject SapunicaBrojac;
    public ParticleSystem emit;
    public Soap soap;

    public static bool MrdaTus;
    private Vector3 _startPosition;
    private Vector3 _screenPoint;
    private Vector3 _offset;
    private Coroutine _retrunToStart;
    private float _removeCNT;

    private AudioSource _showerSound;

    public GameObject Unistivac;
    GameObject[] respown;

    public Animator Novcici;
    public Animator Novcici1;
    public Animator Novcici2;

    public static bool MozeNovcici;
    public float WcBroj;
    public void Awake()
    {
        BrojacSapun = 0;
        _startPosition = gameObject.transform.position;
        _removeCNT = 0;
        _showerSound = this.GetComponent<AudioSource>();
    }


    void OnMouseDown()
    {
        // Example: WcBroj 50 and a current value of 95 differ by 45, over 40, so the next release
        // may pay again; a value of 80, 30 away, keeps payouts off.
        if (Mathf.Abs(Managers.Player.wc.value - WcBroj)>40)
        {
           
                MozeNovcici = false;
        }
        Debug.Log(Mathf.Abs(Managers.Player.wc.value - WcBroj) + "BRojRacunaj");

        // The string overload stops only coroutines started by name, which is how OnMouseUp starts
        // these two, so a new press cancels the checks still pending from the last release.
        StopCoroutine("Brojac");
        StopCoroutine("ProveriJosJednom");
        if (_retrunToStart != null)
            StopCoroutine(_retrunToStart);

        _showerSound.Play();

        emit.enableEmission = true;
        image.Play("kapljicestart");
        // The mouse is projected at the head's own screen depth, and the offset keeps the grabbed
        // point under the pointer instead of snapping the head's centre to it.
        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
       
       
        Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -20), Quaternion.identity);

        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("SapunjaSe");

        }
    }

    void OnMouseDrag()
    {

        MrdaTus = true;
        if (!Managers.Room.OpenPause)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
            Vector3 newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;
            // Limits the head to x in [-5.79, 1] and y in [5, 10.5].
            newPosition.y = Mathf.Clamp(newPosition.y, 5f, 10.5f);
            newPosition.x = Mathf.Clamp(newPosition.x, -5.79f, 1f);
            transform.position = newPosition;

            int rondom = 0;
            // Random.Range with ints excludes the top, giving 0 to 9, so 0, 1 and 2 spawn a copy
            // on about 3 in 10 drag frames.
            rondom = Random.Range(0, 10);
            if (rondom < 3)
            {

                Instantiate(Unistivac, new Vector3(newPosition.x, newPosition.y, -4.6f), Quaternion.identity);

            }


            Managers.Player.wc.IncWCValue(3);
            _removeCNT = 0;
            _removeCNT += Time.deltaTime;

           
            

            
           
            
        }
      
    }

    public void ShowerBAck()
    {
    }
    public void OnMouseUp()
    {
        // Pays only with more than 3 bubbles counted, no payout since the last re-arm, wc at most
        // 95 and the player awake; MozeNovcici then blocks further payouts.
        if (Soap.KOlkoBalonceta>3&&!MozeNovcici && Managers.Player.wc.value <= 95 && Managers.Player.isAwake)
        {
            
                Debug.Log("GDeSI");
                Managers.Coin.AddCoins(3);
                Novcici.SetInteger("Moze", 1);
                Novcici1.SetInteger("Moze", 2);
                Novcici2.SetInteger("Moze", 3);
                MozeNovcici = true;
           

  
      
            
            
            Debug.Log("BROJNAMOUSEUP" + WcBroj);
            WcBroj = Managers.Player.wc.value;

            

            


        }
        
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");
        BrojacSapun = 0;
        foreach (GameObject MrsirobiMi in respown)
        {
            if (MrsirobiMi.GetComponent<MeshRenderer>().enabled)
            {
                BrojacSapun++;

            }
            else
            {
                BrojacSapun--;
            }




        }
       
        _showerSound.Stop();
        emit.enableEmission = false;
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform,
            gameObject.transform.position, _startPosition,
            retrunSpeed));
        
        soap.RestSphereList();
        ParticleCollider._ParticleCollider = false;
        ShowerBAck();
        MrdaTus = false;
        // This count of visible spheres is replaced by ProveriJosJednom's recount at 1.5 s, before
        // Brojac reads it at 2 s.
        BrojacSapun = 0;
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach (GameObject MrsirobiMi in respown)
        {
            if (MrsirobiMi.GetComponent<MeshRenderer>().enabled)
            {
                BrojacSapun++;

            }
           
            
           
            
        }




        StartCoroutine("ProveriJosJednom");

        StartCoroutine("Brojac");
        
    }

    /// <summary>
    /// After 1.5 s, recounts visible spheres; for an awake player, none left plays "kupanjac" and
    /// "kapljice" and resets the bubble count to 0, otherwise the count becomes 1 and washing
    /// continues.
    /// </summary>
    IEnumerator ProveriJosJednom()
    {

        yield return new WaitForSeconds(1.5f);

        BrojacSapun = 0;
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach (GameObject MrsirobiMi in respown)
        {
            if (MrsirobiMi.GetComponent<MeshRenderer>().enabled)
            {
                BrojacSapun++;

            }




        }

        if (Managers.Player.isAwake)
        {
            if (BrojacSapun <= 0)
            {
                Managers.Player.anim.Play("kupanjac");
                image.Play("kapljice");
                Soap.KOlkoBalonceta = 0;
            }
            else
            {
                Soap.KOlkoBalonceta = 1;
                Managers.Player.anim.Play("KupaSe");
                image.Play("kapljicestart");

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
        // Example: speed 1.3, distance 5 and a 0.02 s fixed step give 1.3 / 5 * 0.02 * 20 = 0.104,
        // so t passes 1 after 10 physics steps; Lerp clamps t, so the overshoot still lands on b.
        float step = (speed / (a - b).magnitude * Time.fixedDeltaTime) * 20f;
        float t = 0;
        while (t <= 1.0f)
        {
            t += step; // Go from 0 to 1, incrementing by step each time
            objectToMove.position = Vector3.Lerp(a, b, t); // Move objectToMove closer to b
            yield return new WaitForFixedUpdate(); // Leave the routine and return here in the next frame
        }

       
        objectToMove.position = b;

        if (objectToMove.transform.position.y == b.y)
        {
            Debug.Log("KADDDD");
            gameObject.GetComponent<Animator>().Play("animacija");
        }
    }

    public void Stvori()
    {
        Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -10), Quaternion.identity);
    }

    /// <summary>
    /// After 2 s, resets Soap.KOlkoBalonceta to 0 when no visible spheres remain, the player is
    /// awake and animator layer 0 is in neither "wc ulazi" nor "wc izlazi"; otherwise it only logs.
    /// </summary>
    public IEnumerator Brojac()
    {
        yield return new WaitForSeconds(2);

        if (BrojacSapun <= 0 && Managers.Player.isAwake )
        {
            if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("wc ulazi"))
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("wc izlazi"))
                {
                    Soap.KOlkoBalonceta = 0;
                    yield break;
                }
            }
            
      

        }
        

            Debug.Log(BrojacSapun+"KolkiJebRojac");
        

    }
}
