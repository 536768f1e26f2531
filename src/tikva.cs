/*
 * On a click, unless Managers.Room.ShopPanel is active, plays Anim_1 and Anim_2 alternately at
 * full volume on _audioSrc, with pesma tracking which comes next. The same click plays "jelka" on
 * Kar and "klik" on bundeva.
 */
using UnityEngine;

public class tikva : MonoBehaviour
{
    public AudioSource _audioSrc;
    public AudioClip Anim_1;
    public AudioClip Anim_2;
    public Animator bundeva;
    public bool pesma;
    public Animator Kar;

    public void OnMouseDown()
    {
        if (!Managers.Room.ShopPanel.activeInHierarchy)
        {
            if (!pesma)
            {
                _audioSrc.clip = Anim_1;
                _audioSrc.volume = 1;
                _audioSrc.Play();
                pesma = true;
            }
            else if (pesma == true)
            {
                _audioSrc.clip = Anim_2;
                _audioSrc.volume = 1;
                _audioSrc.Play();
                pesma = false;
            }
            Kar.Play("jelka");
            bundeva.Play("klik");
        }
    }



}
