/*
 * Plays one of eight note clips on the assigned AudioSource at half volume and starts one of two
 * strike animations on the player. The animation alternates note by note up the scale, so
 * neighbouring notes use different strike states.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RequireComponent only guarantees an AudioSource on this object; playback goes through the
/// Ksilofon field, which may be set to any source.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class ksilofon : MonoBehaviour
{
    public AudioClip C5;
    public AudioClip D5;
    public AudioClip E5;
    public AudioClip F5;
    public AudioClip G5;
    public AudioClip A5;
    public AudioClip H5;
    public AudioClip C6;

    public AudioSource Ksilofon;

    void Start()
    {
    }

    /// <summary>
    /// Play restarts the source with the new clip, so a note still ringing is cut off by the next
    /// one.
    /// </summary>
    public void C5_func()
    {
        Ksilofon.clip = C5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac2");
        Ksilofon.Play();
    }
    public void D5_func()
    {
        Ksilofon.clip = D5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac1");
        Ksilofon.Play();
    }
    public void E5_func()
    {
        Ksilofon.clip = E5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac2");
        Ksilofon.Play();
    }
    public void F5_func()
    {
        Ksilofon.clip = F5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac1");
        Ksilofon.Play();
    }
    public void G5_func()
    {
        Ksilofon.clip = G5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac2");
        Ksilofon.Play();
    }
    public void A5_func()
    {
        Ksilofon.clip = A5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac1");
        Ksilofon.Play();
    }
    public void H5_func()
    {
        Ksilofon.clip = H5;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac2");
        Ksilofon.Play();
    }
    public void C6_func()
    {
        Ksilofon.clip = C6;
        Ksilofon.volume = 0.5f;
        Managers.Player.anim.Play("ksilofon udarac1");
        Ksilofon.Play();
    }
}
