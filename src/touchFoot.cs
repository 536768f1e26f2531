/*
 * Turns a click on this collider into a kick animation on the player when a long chain of room,
 * animation and mode conditions allows it, or into "sp noga l" while the bedroom is open. Nothing
 * happens while Managers.Room.canHit is true. Each kick adds play value, feeds Brojac to the
 * Animator's "Udarci" parameter and restarts the Stop timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class touchFoot : MonoBehaviour 
{
    /// <summary>
    /// Starts at -1 so the first kick sends 0; after that kicks alternate 0, 1, 0, 1.
    /// </summary>
    public int Brojac;
    public void Start()
    {
        Brojac = -1;
    }

    public void OnMouseDown()  
    {
        if (!Managers.Room.canHit)
        {
            if (!Managers.Room.OdgledaoVideoPanel.activeInHierarchy && !Managers.Room.WcShowerCamera.activeInHierarchy)
            {
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("nastavak wc izlazi") && !Managers.Player.wc.numberTwo)
                {
                    // Kicks also need Soap.KOlkoBalonceta at 0, the xylophone closed, the Age
                    // panel hidden with Age1 at 0, and neither bedroom nor kitchen active.
                    if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi") && Soap.KOlkoBalonceta == 0 && !Managers.Room.Age.activeInHierarchy && Managers.Room.Age1 == 0 && Managers.Player.isAwake && !Managers.Room.BedRoom.activeInHierarchy && !Xylophone.IsOpenXyl && !Managers.Room.Kitchen.activeInHierarchy && !Managers.Room.Kitchen.activeInHierarchy)
                    {
                        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("SapunjaSe") && !Managers.Room.Presvlacenje1.activeInHierarchy && !Managers.Room.InterStitial.activeInHierarchy)
                        {       
                            Managers.Player.play.IncPlayValue();
                            Brojac++;
                            if (Brojac > 1)
                            {
                                Brojac = 0;
                            }
                            Managers.Player.anim.Play("UdaracNogaLeva");
                            Managers.Player.anim.SetInteger("Udarci", Brojac);
                            // StopCoroutine with a string stops only coroutines started with the
                            // same string form, so both calls must use "Stop".
                            StopCoroutine("Stop");
                            StartCoroutine("Stop");
                        }
                    }
                }
            }
            // The kick branch already requires the bedroom to be inactive, so in the bedroom only
            // this animation plays, without play value or counter changes.
            if (Managers.Room.BedRoom.activeInHierarchy && !Managers.Room.SettingsSoba.activeInHierarchy && Managers.Player.isAwake && !Managers.Room.InterStitial.activeInHierarchy)
            {
                Managers.Player.anim.Play("sp noga l");
            }

           
        }
     
    }
    /// <summary>
    /// Keeps MikControl.udarac true for five seconds. Each kick stops the previous run first, so
    /// the flag is cleared five seconds after the last kick.
    /// </summary>
    IEnumerator Stop()
    {
        MikControl.udarac = true;

        yield return new WaitForSeconds(5f);
        MikControl.udarac = false;
    }
}
